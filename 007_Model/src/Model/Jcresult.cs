namespace Model
{
    /// <summary>
    /// 寄存取货返回
    /// </summary>
    public class Jcresult
    {
        public string dh { get; set; } // 单号
    }
}
