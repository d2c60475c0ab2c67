/*
 * Downloads an image and re-encodes it so System.Drawing can load formats it cannot decode itself:
 * ImageSharp decodes the bytes and writes PNG into memory, and System.Drawing reads that PNG.
 */
using System.IO;
using SixLabors.ImageSharp;

namespace Utility
{
    /// <summary>
    /// 图片格式转换（System.Drawing 读不了的格式，如打印模板里的 .webp 图片）
    /// </summary>
    public class ImageConvertUtil
    {
        /// <summary>
        /// 下载图片并转换为 System.Drawing.Image（解码用 ImageSharp，经 PNG 转换）
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <returns></returns>
        public static System.Drawing.Image ConvertWithImageMagick(string url)
        {
            byte[] data;
            using (NewWebClient client = new NewWebClient(3000))
            {
                data = client.DownloadData(url);
            }
            using (SixLabors.ImageSharp.Image image = SixLabors.ImageSharp.Image.Load(data))
            {
                MemoryStream ms = new MemoryStream();
                image.SaveAsPng(ms);
                // Rewinds so FromStream reads from the start; the stream stays open because a GDI+
                // image loaded from a stream needs it for the image's lifetime.
                ms.Position = 0;
                return System.Drawing.Image.FromStream(ms);
            }
        }
    }
}
