/*
 * Members have no explicit values and only their names are used as request keys, so renaming a
 * member changes the key that is sent.
 */
namespace Model
{
    /// <summary>
    /// 支付接口的参数名（用作请求字典的键：PayParm.mch_id.ToString()）
    /// </summary>
    public enum PayParm
    {
        agent_id,
        mch_id,
        store_id,
        store_name,
        device_id,
        paytype,
        op_shop_id,
        sign,
        openid,
        out_trade_no,
        body,
        total_fee,
        face_code
    }
}
