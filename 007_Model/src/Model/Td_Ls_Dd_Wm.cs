using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 外卖平台订单信息（第三方外卖单的 td_pos_1.bz / td_ls_dd_1.third_remark 里的json）
    /// </summary>
    public class Td_Ls_Dd_Wm : PrintViewModelV2
    {
        /// <summary>
        /// 平台流水号（#号）
        /// </summary>
        public string thirdSn { get; set; }

        /// <summary>
        /// 平台订单号
        /// </summary>
        public string extOrderNo { get; set; }

        /// <summary>
        /// 平台优惠信息（如 满50-15元）
        /// </summary>
        public List<string> discounts { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string shr { get; set; }

        /// <summary>
        /// 收货人电话
        /// </summary>
        public string shr_phone { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string shr_address { get; set; }

        /// <summary>
        /// 送达时间
        /// </summary>
        public string sendTime { get; set; }

        /// <summary>
        /// 顾客备注（多条以逗号分隔）
        /// </summary>
        public string userNote { get; set; }
    }
}
