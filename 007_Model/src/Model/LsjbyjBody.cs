namespace Model
{
    /// <summary>
    /// 交班：押金收款汇总
    /// </summary>
    public class LsjbyjBody : LsjbBody
    {
        public int flag_state { get; set; } // 押金状态 0收取 1退还 9作废
    }
}
