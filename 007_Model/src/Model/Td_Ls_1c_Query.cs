namespace Model
{
    /// <summary>
    /// 零售单查询(td_ls_1c 加收银员名称)
    /// </summary>
    public class Td_Ls_1c_Query : Td_Ls_1c
    {
        public string cashier { get; set; } // 收银员名称
    }
}
