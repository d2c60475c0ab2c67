/*
 * Stand-in for Drawcash.dll, the library through which BLL.Hardware
 * (004_BLL/src/BLL/Hardware.cs, OpenCashBox) opens the cash drawer that hangs
 * on the receipt printer: OpenDriverCash2 sends the five command bytes
 * (ts_local yj_qx_command, e.g. ESC p 0 60 255 = 27,112,0,60,255) to the
 * printer named (ts_local printname).  Built by Pos.csproj into the output as
 * libDrawcash.so; Pos.dll.config maps "Drawcash.dll" to it.
 *
 * The drawer is the folder named by POS_DEVICES (stubs/devices/device.h);
 * each opening is appended to drawer.log as "<five codes> <printer>", e.g.
 * "27,112,0,60,255 PDF".  It fails (nothing recorded) when no drawer is
 * connected (POS_DEVICES unset) or when the printer is not one of the
 * system's print queues (CUPS).
 */
#include "../devices/device.h"
#include "../devices/cups.h"

int OpenDriverCash2(int code1, int code2, int code3, int code4, int code5, const char *printer)
{
    if (device_dir() == NULL || !cups_has_printer(printer))
        return 0;
    return device_log("drawer", "%d,%d,%d,%d,%d %s", code1, code2, code3, code4, code5, printer);
}
