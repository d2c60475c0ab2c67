namespace Utility.Scale
{
    /// <summary>
    /// 计价秤（厂家动态库）：打开端口、读重量、清零、去皮
    /// </summary>
    public interface IScale
    {
        /// <summary>
        /// 是否已连上秤
        /// </summary>
        bool ib_link_jjc { get; set; }

        /// <summary>
        /// 打开端口，成功返回0
        /// </summary>
        int Open(string icom, long ibaud, ref string msg);

        /// <summary>
        /// 读重量，读到返回0
        /// </summary>
        int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg);

        /// <summary>
        /// 清零
        /// </summary>
        int of_set_zero();

        /// <summary>
        /// 去皮
        /// </summary>
        int of_set_peel(decimal ad_zl);
    }
}
