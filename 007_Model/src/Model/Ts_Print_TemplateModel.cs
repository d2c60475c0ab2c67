namespace Model
{
    /// <summary>
    /// 打印模板查询条件
    /// </summary>
    public class Ts_Print_TemplateModel
    {
        /// <summary>
        /// Upper-case ID, while Ts_Print_Template uses Id. A case-sensitive name mapping will not
        /// pair the two.
        /// </summary>
        public string ID { get; set; }
    }
}
