/*
 * Body row of an online print template, built from Columnset1 cells.
 */
namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：表体行
    /// </summary>
    public class Tablerowset1
    {
        public Columnset1[] columnSet { get; set; }
    }
}
