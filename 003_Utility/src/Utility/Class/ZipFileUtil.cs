/*
 * Wraps DotNetZip (Ionic.Zip) to pack a directory into an archive and to extract an archive into a
 * directory.
 */
using System.IO;
using Ionic.Zip;

namespace Utility
{
    public class ZipFileUtil
    {

        /// <summary>
        /// Any failure while adding or saving returns false instead of throwing.
        /// </summary>
        public static bool ExeComp(string From, string To)
        {
            try
            {
                using (ZipFile zipfile = new ZipFile())
                {
                    zipfile.AddDirectory(From);
                    zipfile.Save(To);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        public static bool ExeAllDeComp(string From, string To)
        {
            return ExeAllDeComp(From, To, false);
        }
        /// <summary>
        /// isDel first removes the target directory recursively, and existing files are overwritten
        /// silently. Returns true only if at least one entry was extracted, so an empty archive
        /// gives false; exceptions propagate to the caller.
        /// </summary>
        public static bool ExeAllDeComp(string From, string To, bool isDel)
        {
            bool result = false;
            if (isDel && Directory.Exists(To))
            {
                Directory.Delete(To, true);
            }
            using (ZipFile zip = ZipFile.Read(From))
            {
                foreach (ZipEntry e in zip)
                {
                    e.Extract(To, ExtractExistingFileAction.OverwriteSilently);
                    result = true;
                }
            }
            return result;

        }
    }
}
