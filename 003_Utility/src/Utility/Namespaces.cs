// 调用方用 using 引入、但不从中取任何类型的命名空间。声明在这里，using 才能编译；
// 里面没有类型，因为没有调用方用到。
// Utility.Printer、Utility.Printer.Element：006_UI/src/PELVIVIO-POS_dranobex_/PELVIVIO-POS/UI/FrmOrder.cs
// Utility.Weight.BD.BT200：同上
// Utility.ThermalPrinter：006_UI/src/Menu/FrmSettingTicketNew.cs
// Utility.RFID、Utility.IO：004_BLL/src/ElveTra.0/BLL/BLL/Td_Ls_1cBLL.cs
// Utility.Unit：006_UI/src/___/UI/___/FrmScale.cs
// Utility.Enums：006_UI/src/MiteVel/UI/UI/FrmPayment.cs
// Utility.win32：006_UI/src/source/UI/Controller/NavbarController.cs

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
