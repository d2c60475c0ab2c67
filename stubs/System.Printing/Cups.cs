// Part of the System.Printing stand-in (WPF's System.Printing, absent under Mono): reads a queue's
// device URI (its port) from CUPS through libcups, which Mono's own config maps to libcups.so.2.
using System.Runtime.InteropServices;

namespace System.Printing
{
    internal static class Cups
    {
        [DllImport("libcups")]
        private static extern IntPtr cupsGetNamedDest(IntPtr http, string name, string instance);

        [DllImport("libcups")]
        private static extern IntPtr cupsGetOption(string name, int num_options, IntPtr options);

        [DllImport("libcups")]
        private static extern void cupsFreeDests(int num_dests, IntPtr dests);

        /// <summary>
        /// 队列的设备地址（device-uri）；队列不存在或没有设备地址时为 null。
        /// cups_dest_t: char *name; char *instance; int is_default; int num_options; cups_option_t *options
        /// </summary>
        internal static string GetDeviceUri(string queue)
        {
            IntPtr dest = cupsGetNamedDest(IntPtr.Zero, queue, null);
            if (dest == IntPtr.Zero)
            {
                return null;
            }
            try
            {
                int numOptions = Marshal.ReadInt32(dest, 2 * IntPtr.Size + 4);
                IntPtr options = Marshal.ReadIntPtr(dest, 2 * IntPtr.Size + 8);
                return Marshal.PtrToStringAnsi(cupsGetOption("device-uri", numOptions, options));
            }
            finally
            {
                cupsFreeDests(1, dest);
            }
        }
    }
}
