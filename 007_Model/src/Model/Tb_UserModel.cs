namespace Model
{
    /// <summary>
    /// 用户查询条件
    /// </summary>
    public class Tb_UserModel
    {
        public string id { get; set; }
    }
}
