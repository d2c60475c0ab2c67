// 调用方用 using 引入、但不从中取任何类型的命名空间。声明在这里，using 才能编译；
// 里面没有类型，因为没有调用方用到。
// EDI.Weight.BD.BT200：006_UI/src/UI/FrmOrder.Goods.cs

namespace EDI.Weight.BD.BT200
{
}
