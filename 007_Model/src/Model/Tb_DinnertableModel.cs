namespace Model
{
    /// <summary>
    /// 桌台查询条件
    /// </summary>
    public class Tb_DinnertableModel
    {
        /// <summary>
        /// 桌台编号
        /// </summary>
        public string bh { get; set; }
    }
}
