/*
 * Chooses which sellout implementation to use from a back-office parameter that is read once and
 * cached in a static field for the life of the process.
 */
namespace BLL
{
    public class SelloutFactory : BaseBLL
    {
        private static string _is_shopsp_guqing;

        public ITb_Shopsp_SelloutBLL Create()
        {
            // Value "1" selects Tb_Shopsp_SelloutBLL_New; "0" and every other value fall through
            // to Tb_Shopsp_SelloutBLL.
            if (is_shopsp_guqing == "1")
            {
                return new Tb_Shopsp_SelloutBLL_New();
            }
            if (is_shopsp_guqing == "0")
            {
                return new Tb_Shopsp_SelloutBLL();
            }
            return new Tb_Shopsp_SelloutBLL();
        }

        public static string is_shopsp_guqing
        {
            get
            {
                // An empty result is replaced by "0" before caching, so the cached value is never
                // empty and the lookup through Ts_ParmBLL runs only the first time.
                if (string.IsNullOrEmpty(_is_shopsp_guqing))
                {
                    Ts_ParmBLL parmBll = new Ts_ParmBLL();
                    string str = parmBll.Get("is_shopsp_guqing");
                    if (string.IsNullOrEmpty(str))
                    {
                        str = "0";
                    }
                    SelloutFactory._is_shopsp_guqing = str;
                    if (_is_shopsp_guqing == "1")
                    {
                        Log.Info("后台参数 前台估清数量同步到每个终端is_shopsp_guqing:" + is_shopsp_guqing);
                    }
                }
                return _is_shopsp_guqing;
            }
        }
    }
}
