/*
 * Table body of a grid component; it can hold several rows.
 */
namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：表体
    /// </summary>
    public class Tbody
    {
        public Tablerowset1[] tableRowSet { get; set; }
    }
}
