/*
 * Reads whole files into memory, returning raw bytes or a Bitmap that no longer depends on the
 * file or a stream.
 */
using System;
using System.Drawing;
using System.IO;

namespace Utility
{
    /// <summary>
    /// 文件流
    /// </summary>
    public static class StreamUtil
    {
        /// <summary>
        /// 读取文件的全部字节（上传的压缩包）
        /// </summary>
        public static byte[] WriteFileToByte(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// 读取图片文件（读入内存，不占用文件）；不是图片或读不了时返回 null
        /// </summary>
        public static Image ReadImageFile(this string path)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Image image = Image.FromStream(ms))
                {
                    // The image is copied into a new Bitmap so the stream and the decoded image
                    // can be disposed here; an Image from FromStream needs its stream kept open.
                    return new Bitmap(image);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or non-image data, is logged and turned into
                // null, so callers must check the result.
                Log.Error("StreamUtil.ReadImageFile " + path + "：" + ex.Message);
                return null;
            }
        }
    }
}
