using System.Drawing;
using ZXing;
using ZXing.Common;

namespace Utility
{
    /// <summary>
    /// 二维码生成
    /// </summary>
    public class ZXingHelper
    {
        /// <summary>  
        /// 生成条形码
        /// </summary>  
        /// <param name="text">条形码数字内容</param>  
        /// <param name="width">图片的宽度 如300</param>  
        /// <returns>条形码图片</returns>  
        public static Bitmap Generate2(string text, int width, int height)
        {
            // Width and height are in pixels. The text must be content Code 128 can encode, or
            // Write fails.
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions
                {
                    Width = width, //图片宽  
                    Height = height, //图片高 
                    Margin = 2,//条形码周围的空白填充边界 单位像素
                }
            };
            // The caller owns the returned Bitmap and should dispose it.
            return writer.Write(text);
        }

        /// <summary>  
        /// 生成二维码  
        /// </summary>  
        /// <param name="text">二维码数字内容</param>  
        /// <param name="width">图片的宽度 如300</param>  
        /// <returns>二维码图片</returns>  
        public static Bitmap Generate_qrcode(string text, int width, int height)
        {
            // Same sizing and margin as the barcode, but QR output.
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = width, //图片宽  
                    Height = height, //图片高 
                    Margin = 2,//条形码周围的空白填充边界 单位像素
                }
            };
            // The caller owns the returned Bitmap and should dispose it.
            return writer.Write(text);
        }
    }
}
