using System.Drawing;

namespace Model
{
    /// <summary>
    /// 门店商品查询结果（tb_shopsp 左连 tb_spfl）
    /// </summary>
    public class Tb_Shopsp_Query : Tb_Shopsp
    {
        /// <summary>
        /// 分类名称
        /// </summary>
        public string mc_spfl { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool select_check { get; set; }

        /// <summary>
        /// 选中标记图片
        /// </summary>
        public Image flag_select_checkImg { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int xh { get; set; }
    }
}
