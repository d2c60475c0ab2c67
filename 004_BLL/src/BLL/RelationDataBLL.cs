namespace BLL
{
    /// <summary>
    /// 关联数据：004_BLL/src/BLL/Printer/PrinterBLL.Takeout.cs 用 using static 引入，没有用到其中的成员
    /// </summary>
    public static class RelationDataBLL
    {
    }
}
