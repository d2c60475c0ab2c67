/*
 * Wraps the nested enum of payment configuration parameter codes for Alipay and WeChat Pay.
 */
namespace Model
{
    /// <summary>
    /// 支付配置参数编码
    /// </summary>
    public class Tb_Pay_Config_Code
    {
        /// <summary>
        /// 参数编码（tb_pay_config.parmcode）
        /// </summary>
        public enum Tb_Pay_Config_Code_Type
        {
            /// <summary>
            /// Each member name mirrors a parmcode value.
            /// </summary>
            pay_alipay_is_use,
            pay_alipay_partner,
            pay_alipay_store_id,
            pay_wx_is_use,
            pay_wx_mch_id_face,
            pay_wx_store_id
        }
    }
}
