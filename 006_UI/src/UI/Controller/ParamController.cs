/*
 * Loads precision and rounding settings into protected fields for the controllers that inherit it,
 * such as BillController. Numeric parameters come from Ts_ParmBLL and the two rounding flags from
 * Ts_LocalBLL, all reread for each new instance.
 */
using BLL;
using Model;
using System.Linq;

namespace UI
{
    public class ParamController
    {
        protected int _je_digit;
        protected int _sl_digit;
        protected int _dj_digit;
        protected int _zk_digit;
        protected decimal _nocodesale_maxdj;
        protected string _moling = "0";
        protected string _noxjzdml = "0";
        public ParamController()
        {
            // A missing or non-numeric value leaves the digit count at 0.
            int.TryParse(GetParam("je_digit"), out _je_digit);
            int.TryParse(GetParam("sl_digit"), out _sl_digit);
            int.TryParse(GetParam("dj_digit"), out _dj_digit);
            int.TryParse(GetParam("zk_digit"), out _zk_digit);
            decimal.TryParse(GetParam("nocodesale_maxdj"), out _nocodesale_maxdj);

            // When no "orderzdml" row exists, _moling becomes null and replaces the "0"
            // initializer; BillController then treats it as no rounding.
            _moling = new Ts_LocalBLL().Get().Where(a => a.bm == "orderzdml").FirstOrDefault()?.value;
            _noxjzdml = new Ts_LocalBLL().Get().Where(a => a.bm == "noxjzdml").FirstOrDefault()?.value;
        }

        public string GetParam(string parmcode)
        {
            return new Ts_ParmBLL().Get(parmcode);

        }
        public string GetParamShop(string parmcode)
        {
            return new Ts_Parm_ShopBLL().Get(parmcode);
        }
    }
}
