/*
 * Header row of an online print template, listing its column cells.
 */
namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：表头行
    /// </summary>
    public class Tablerowset
    {
        /// <summary>
        /// Cells are Columnset, while body rows use Columnset1 instead.
        /// </summary>
        public Columnset[] columnSet { get; set; }
    }
}
