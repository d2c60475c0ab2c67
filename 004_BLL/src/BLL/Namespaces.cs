// 调用方用 using 引入、但不从中取任何类型的命名空间。声明在这里，using 才能编译；
// 里面没有类型，因为没有调用方用到。
// DBUtility：004_BLL/src/BLL/Printer/PrinterOnlineBLL.Kitchen.cs
// DAL.Tt_Pos_SkDALTableAdapters：004_BLL/src/BLL/Printer/PrinterOnlineBLL.cs
// BLL.Tran：006_UI/src/UI/FrmTableOrder.cs

namespace DBUtility
{
}

namespace DAL.Tt_Pos_SkDALTableAdapters
{
}

namespace BLL.Tran
{
}
