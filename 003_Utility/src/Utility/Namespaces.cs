// 调用方用 using 引入、但不从中取任何类型的命名空间。声明在这里，using 才能编译；
// 里面没有类型，因为没有调用方用到。
// Utility.Printer、Utility.Printer.Element：006_UI/src/UI/FrmOrder.Goods.cs
// Utility.Weight.BD.BT200：同上
// Utility.ThermalPrinter：006_UI/src/UI/Settings/FrmSettingTicketNew.Buttons.cs
// Utility.RFID、Utility.IO：004_BLL/src/BLL/Td_Ls_1cBLL.cs
// Utility.Unit：006_UI/src/UI/FrmScale.cs
// Utility.Enums：006_UI/src/UI/FrmPayment.DiscountsAndCoupons.cs
// Utility.win32：006_UI/src/UI/Controller/NavbarController.cs

namespace Utility.Printer
{
}

namespace Utility.Printer.Element
{
}

namespace Utility.Weight.BD.BT200
{
}

namespace Utility.ThermalPrinter
{
}

namespace Utility.RFID
{
}

namespace Utility.IO
{
}

namespace Utility.Unit
{
}

namespace Utility.Enums
{
}

namespace Utility.win32
{
}
