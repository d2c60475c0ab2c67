namespace Model
{
    /// <summary>
    /// 角色的前台功能权限（tb_role_pos_function）
    /// </summary>
    public class Tb_Role_Pos_Function
    {
        /// <summary>
        /// 功能编码
        /// </summary>
        public string bm { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public int flag_use { get; set; }
    }
}
