/*
 * Produces a barcode Image of the requested NType by one of three routes. QR codes and the other
 * non-EAN types go through GenerateCodeUtil. EAN8 and EAN13 are drawn by the native BCEncode.dll
 * into a temporary barcode.jpg in the application directory, then read back into memory and
 * deleted.
 */
using static Model.Enums;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// 条码生成静态类
    /// </summary>
    public class BarcodeUtil
    {
        /// <summary>
        /// 生成条码
        /// </summary>
        /// <returns></returns>
        public static Image Builder(NType type, string barcode, int width, int height, int rotate = 0, int imgMargin = 4, int scaleFactor = 1)
        {
            if (type == NType.QRCode)
            {
                // Width is not used here; height is passed for both sides, so the QR image is
                // square.
                return GenerateCodeUtil.GenerateQRCode(barcode, height, height);
            }
            else if (type == NType.EAN8 || type == NType.EAN13)
            {
                if (type == NType.EAN8)
                {
                    // An EAN8 request whose text is 13 characters long is drawn as EAN13
                    // instead.
                    if (barcode.Length == 13)
                        type = NType.EAN13;
                }
                var dst = AppDomain.CurrentDomain.BaseDirectory + "barcode.jpg";
                int err;
                var outfile = MakeBarcodeBmpFile(dst, 36, (int)type, barcode, scaleFactor, 1, height, rotate, imgMargin, out err);
                // Success is judged only by the file existing, and null is returned when no file
                // appears.
                if (File.Exists(dst))
                {
                    var img = StreamUtil.ReadBitmapFile(dst);
                    File.Delete(dst);
                    return img;
                }
                return null;
            }
            else
            {
                // The enum member's name is passed as text, so renaming an NType member changes
                // which format is requested.
                return GenerateCodeUtil.GenerateBarcode(type.ToString(), barcode, width, height, false);
            }
        }
        [DllImport("BCEncode.dll", CharSet = CharSet.Ansi)]
        static extern Int64 MakeBarcodeBmpFile(string lpszFileName, int lDpi, int ntype, String as_barcode, int nNarrow, int nWide, int nHeight, int nRotate, int nReadable, out int err);

        [DllImport("BCEncode.dll", CharSet = CharSet.Ansi)]
        static extern Bitmap MakeBarCode(int nBType, String lpszText, int nNarrow, int nWide, int nHeight, int nRotate, int nReadable, out int err);
    }
}
