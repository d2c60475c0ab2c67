/*
 * Round-trips strings through GZip: text is encoded as UTF-8, compressed and carried as base64,
 * and GZipDecompressString reverses each step. Null or empty input gives an empty string in both
 * directions instead of an empty GZip stream.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 描述： 压缩和解压缩的工具类
    /// </summary>
    public class ZipUtil
    {
        /// <summary>
        /// Gzip压缩
        /// </summary>
        /// <param name="rawString"></param>
        /// <returns></returns>
        public static string GZipCompressString(string rawString)
        {
            if (string.IsNullOrEmpty(rawString) || rawString.Length == 0)
            {
                return "";
            }
            else
            {
                byte[] rawData = System.Text.Encoding.UTF8.GetBytes(rawString.ToString());
                byte[] zippedData = Compress(rawData);
                return Convert.ToBase64String(zippedData);
            }

        }

        /// <summary>
        /// leaveOpen is true so the memory stream survives closing the GZip stream. The close must
        /// come before ToArray, because closing writes the final block and the GZip footer.
        /// </summary>
        private static byte[] Compress(byte[] rawData)
        {
            MemoryStream ms = new MemoryStream();
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress, true);
            compressedzipStream.Write(rawData, 0, rawData.Length);
            compressedzipStream.Close();
            return ms.ToArray();
        }


        /// <summary>
        /// Gzip解压
        /// </summary>
        /// <param name="zippedString"></param>
        /// <returns></returns>
        public static string GZipDecompressString(string zippedString)
        {
            if (string.IsNullOrEmpty(zippedString) || zippedString.Length == 0)
            {
                return "";
            }
            else
            {
                // Input that is not valid base64 throws FormatException, and bytes that are not
                // GZip data throw from the decompressing read.
                byte[] zippedData = Convert.FromBase64String(zippedString.ToString());
                return Encoding.UTF8.GetString(Decompress(zippedData));
            }
        }

        /// <summary>
        /// Reads in 1024-byte blocks until Read returns 0, so the output size need not be known in
        /// advance.
        /// </summary>
        public static byte[] Decompress(byte[] zippedData)
        {
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outBuffer = new MemoryStream();
            byte[] block = new byte[1024];
            while (true)
            {
                int bytesRead = compressedzipStream.Read(block, 0, block.Length);
                if (bytesRead <= 0)
                {
                    break;
                }
                else
                {
                    outBuffer.Write(block, 0, bytesRead);
                }
            }
            compressedzipStream.Close();
            return outBuffer.ToArray();
        }

    }
}
