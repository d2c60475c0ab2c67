/*
 * Stand-in for the Windows winspool.drv function SetDefaultPrinter, which
 * the ticket settings (006_UI FrmSettingTicketNew, FrmSettingTicket)
 * P/Invoke when a printer is picked.  Built by Pos.csproj into the output as
 * libwinspool.so; Pos.dll.config maps "winspool.drv" to it.
 *
 * Sets the default of CUPS's print queues, as `lpoptions -d` does (the
 * user's lpoptions file; root's is the system's): the one named (TRUE), or
 * FALSE when there is no such queue.  With no name, the first queue becomes
 * the default where none is set yet.  Mono's PrintDocument prints to that
 * default when no printer is named.
 */
#include "../devices/cups.h"

int SetDefaultPrinter(const char *name)
{
    cups_dest_t *dests, *dest = NULL;
    int ok;
    if (!cups_load())
        return 0;
    int n = cups.get_dests(&dests);
    if (name != NULL && *name != '\0') {
        dest = cups.get_dest(name, NULL, n, dests);
        ok = dest != NULL;
    } else {
        ok = n > 0;
        dest = n > 0 ? &dests[0] : NULL;
        for (int i = 0; i < n; i++)
            if (dests[i].is_default)
                dest = NULL;    /* a default is set: it stays */
    }
    if (dest != NULL) {
        for (int i = 0; i < n; i++)
            dests[i].is_default = &dests[i] == dest;
        cups.set_dests(n, dests);
    }
    cups.free_dests(n, dests);
    return ok;
}
