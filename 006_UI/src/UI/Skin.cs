/*
 * Gives the skin theme name, read once from local settings and cached, with "while" when no
 * setting exists.
 */
using BLL;
using System.Linq;

namespace UI
{
    using System.Windows.Forms;
    public class Skin
    {
        private static string _skin_theme = "";
        static public string skin_theme
        {
            get
            {
                if (_skin_theme == "")
                {
                    // The value is cached after the first read, so a later change to the stored
                    // setting has no effect until the process restarts.
                    _skin_theme = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "skin_theme")?.value ?? "while";
                }
                return _skin_theme;
            }
        }

    }

}
