using System.Drawing;
using Model.Enums;

namespace Model
{
    /// <summary>
    /// 收银方式（tb_pay）
    /// </summary>
    public class Tb_Pay
    {
        public string id { get; set; }

        public string bm { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        public string name { get; set; }

        /// <summary>
        /// 支付类型
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 是否停用
        /// </summary>
        public int flag_stop { get; set; }

        /// <summary>
        /// 是否默认，"1"为默认
        /// </summary>
        public string flag_default { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int sort_id { get; set; }

        public int flag_cz { get; set; }

        /// <summary>
        /// 是否现金，"0"为否
        /// </summary>
        public string flag_xj { get; set; }

        /// <summary>
        /// 是否弹钱箱
        /// </summary>
        public int flag_tqx { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        public Image icon { get; set; }

        /// <summary>
        /// 选中时的图标
        /// </summary>
        public Image icon_on { get; set; }

        public PaySysType dot { get; set; }
    }
}
