/*
 * Derives version strings from the last write time of the executing assembly's file. LASTVERSION
 * is that time formatted as yyyyMMddHH, APIVERSION prefixes it with "N", and VERSION builds
 * year.month.day.
 */
using System;
using System.IO;
using System.Reflection;

namespace Utility
{
    public class VersionUtil
    {

        public static string LASTVERSION
        {
            get
            {
                return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).ToString("yyyyMMddHH");
            }
        }

        public static string APIVERSION
        {
            get
            {
                return "N" + LASTVERSION;
            }
        }

        public static string VERSION
        {
            get
            {
                // The first part counts years since the base year using the current clock, not the
                // file's year. Month and day are parsed from LASTVERSION, which drops leading
                // zeros, so "07" becomes 7.
                int prifixyear = 2020;
                int year = DateTime.Now.Year - prifixyear;
                int month;
                int.TryParse(LASTVERSION.Substring(4, 2), out month);
                int day;
                int.TryParse(LASTVERSION.Substring(6, 2), out day);

                return string.Format("{0}.{1}.{2}", year, month, day);
            }
        }
    }
}
