/*
 * Table header of a grid component; it holds a single row.
 */
namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：表头
    /// </summary>
    public class Thead
    {
        public Tablerowset tableRowSet { get; set; }
    }
}
