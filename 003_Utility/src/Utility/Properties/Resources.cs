/*
 * Supplies the named UI bitmaps as blank images built at run time. Each property passes a name, a
 * size and a fill colour to Blank. Blank builds the bitmap the first time, caches it by name and
 * returns that same instance on every later call. The three message-box images also get a filled
 * blue rectangle where their button sits.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Utility.Properties
{
    /// <summary>
    /// 资源图片：原图没有随代码交付，这里是按原尺寸生成的空白占位图
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Bitmaps in this cache live as long as the process and every caller shares them, so
        /// callers must not dispose them.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> _images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// 取（首次生成）一张空白占位图；button 处是按钮的蓝底（图上的按钮是白字）
        /// </summary>
        private static Bitmap Blank(string name, int width, int height, Color color, Rectangle button = default(Rectangle))
        {
            // The lock makes the check and the creation one step, so two threads that ask for the
            // same name still get a single bitmap.
            lock (_images)
            {
                if (!_images.TryGetValue(name, out Bitmap bmp))
                {
                    // Width, height and colours only matter the first time; a later call with the
                    // same name gets the cached bitmap whatever sizes it passes.
                    bmp = new Bitmap(width, height);
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (SolidBrush blue = new SolidBrush(Color.FromArgb(43, 143, 255)))
                    {
                        g.Clear(color);
                        // The default empty Rectangle fills nothing, so only the images that pass
                        // a button rectangle show a blue area.
                        g.FillRectangle(blue, button);
                    }
                    _images[name] = bmp;
                }
                return bmp;
            }
        }

        internal static Bitmap button
        {
            get { return Blank("button", 260, 90, Color.Transparent); }
        }

        internal static Bitmap cancel
        {
            get { return Blank("cancel", 260, 90, Color.Transparent); }
        }

        internal static Bitmap confirm
        {
            get { return Blank("confirm", 260, 90, Color.Transparent); }
        }

        internal static Bitmap exit
        {
            get { return Blank("exit", 24, 24, Color.Transparent); }
        }

        internal static Bitmap exit_l
        {
            get { return Blank("exit_l", 40, 40, Color.Transparent); }
        }

        internal static Bitmap exit_r
        {
            get { return Blank("exit_r", 40, 40, Color.Transparent); }
        }

        internal static Bitmap icon_status_loading
        {
            get { return Blank("icon_status_loading", 24, 24, Color.Transparent); }
        }

        internal static Bitmap init
        {
            get { return Blank("init", 60, 60, Color.Transparent); }
        }

        internal static Bitmap messagebox
        {
            // The blue area spans x 186–362 and y 212–275, which is the bottom-right part of the
            // 372×275 image.
            get { return Blank("messagebox", 372, 275, Color.White, new Rectangle(186, 212, 176, 63)); }
        }

        internal static Bitmap messagebox_multi
        {
            // The blue area is narrower here, x 248–362, on the same bottom band.
            get { return Blank("messagebox_multi", 372, 275, Color.White, new Rectangle(248, 212, 114, 63)); }
        }

        internal static Bitmap messageboxone
        {
            // The blue area spans x 10–362, nearly the full width of the bottom band.
            get { return Blank("messageboxone", 372, 275, Color.White, new Rectangle(10, 212, 352, 63)); }
        }

        internal static Bitmap messagetips
        {
            // These tips images get only a dark grey fill and no blue area.
            get { return Blank("messagetips", 260, 62, Color.FromArgb(67, 67, 67)); }
        }

        internal static Bitmap messagetips_plus
        {
            get { return Blank("messagetips_plus", 294, 62, Color.FromArgb(67, 67, 67)); }
        }

        internal static Bitmap pay_fail
        {
            get { return Blank("pay_fail", 60, 60, Color.Transparent); }
        }

        internal static Bitmap warning
        {
            get { return Blank("warning", 60, 60, Color.Transparent); }
        }
    }
}
