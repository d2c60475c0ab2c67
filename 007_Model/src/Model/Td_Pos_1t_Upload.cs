namespace Model
{
    /// <summary>
    /// POS单据上传结果
    /// </summary>
    public class Td_Pos_1t_Upload
    {
        public int nlastBigInt { get; set; } // 后台版本号
    }
}
