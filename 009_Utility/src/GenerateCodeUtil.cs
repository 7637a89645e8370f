/*
 * Renders barcodes and QR codes as bitmaps with ZXing's BarcodeWriter, and includes a helper that
 * crops the blank border from a bit matrix. In each generator, the format and an EncodingOptions
 * object are set on the writer before Write turns the text into a Bitmap. GenerateQRCode always
 * produces a QR code. GenerateBarcode picks the symbology from a name and falls back to Code 128
 * when the name is unknown or the text cannot be encoded. All members are static and share no
 * state, so calls need no particular order.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Common;
using System.Web;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Speech.Synthesis;
using ZXing.Datamatrix;
using ImageMagick;
using System.Windows.Forms;


namespace Utility
{
    /// <summary>
    /// 图像处理
    /// </summary>
    public class GenerateCodeUtil
    {
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="text"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static  Bitmap GenerateQRCode(string text, int width, int height)
        {
            var writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            // UTF-8 is declared and the ECI header is suppressed, so non-ASCII text such as
            // Chinese is encoded as UTF-8 bytes without an ECI marker. Margin is the quiet zone in
            // modules, and Width and Height are the requested pixel size of the bitmap.
            var options = new QrCodeEncodingOptions
            {
                DisableECI = true,
                CharacterSet = "UTF-8",
                Width = width,
                Height = height,
                Margin = 1
            };
            writer.Options = options;
            // The Bitmap is created here, and the caller owns it and is responsible for disposing
            // it.
            var map = writer.Write(text);
            return map;          
        }

        /// <summary>
        /// 生成条形码
        /// </summary>
        /// <param name="format"></param>
        /// <param name="text"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="PureBarcode">是否只显示条形码（false：显出信息）</param>
        /// <returns></returns>
        public static Bitmap GenerateBarcode(string format, string text, int width, int height, bool PureBarcode = false)
        {
            // Trimming happens before the empty check below, so text of only spaces counts as
            // empty and yields null.
            text = text.Trim();
            var writer = new BarcodeWriter();

            // The match is an exact, case-sensitive string comparison. For example, "code_128" or
            // "QR" fall through to the default branch.
            switch (format)
            {
                case "AZTEC":
                    writer.Format = BarcodeFormat.AZTEC;
                    break;
                case "CODABAR":
                    writer.Format = BarcodeFormat.CODABAR;
                    break;
                case "CODE_39":
                    writer.Format = BarcodeFormat.CODE_39;
                    break;
                case "CODE_93":
                    writer.Format = BarcodeFormat.CODE_93;
                    break;
                case "CODE_128":
                    writer.Format = BarcodeFormat.CODE_128;
                    break;
                case "DATA_MATRIX":
                    writer.Format = BarcodeFormat.DATA_MATRIX;
                    break;
                case "EAN_8":
                    writer.Format = BarcodeFormat.EAN_8;
                    break;
                case "EAN_13":
                    writer.Format = BarcodeFormat.EAN_13;
                    break;
                case "ITF":
                    writer.Format = BarcodeFormat.ITF;
                    break;
                case "MAXICODE":
                    writer.Format = BarcodeFormat.MAXICODE;
                    break;
                case "PDF_417":
                    writer.Format = BarcodeFormat.PDF_417;
                    break;
                case "QR_CODE":
                    writer.Format = BarcodeFormat.QR_CODE;
                    break;
                case "RSS_14":
                    writer.Format = BarcodeFormat.RSS_14;
                    break;
                case "RSS_EXPANDED":
                    writer.Format = BarcodeFormat.RSS_EXPANDED;
                    break;
                case "UPC_A":
                    writer.Format = BarcodeFormat.UPC_A;
                    break;
                case "UPC_E":
                    writer.Format = BarcodeFormat.UPC_E;
                    break;
                // This name is mixed case, unlike the others, so callers must pass exactly
                // "All_1D".
                case "All_1D":
                    writer.Format = BarcodeFormat.All_1D;
                    break;
                case "UPC_EAN_EXTENSION":
                    writer.Format = BarcodeFormat.UPC_EAN_EXTENSION;
                    break;
                case "MSI":
                    writer.Format = BarcodeFormat.MSI;
                    break;
                case "PLESSEY":
                    writer.Format = BarcodeFormat.PLESSEY;
                    break;
                case "IMB":
                    writer.Format = BarcodeFormat.IMB;
                    break;
                // Any unrecognised or null format name produces Code 128.
                default:
                    writer.Format = BarcodeFormat.CODE_128;
                    break;
            }

            // With PureBarcode false, ZXing draws the encoded text beneath one-dimensional
            // symbols. Margin 0 leaves no quiet zone around the bars.
            var options = new EncodingOptions
            {
                Width = width,
                Height = height,
                Margin = 0,
                PureBarcode = PureBarcode,
            };
            writer.Options = options;
            var map=(Bitmap)null;
            try
            {
                // When the text is empty, no encoding is attempted and the method returns null, so
                // callers must handle a null result.
                if(text!="")
                {
                  map = writer.Write(text);
                }
                else
                {
                    map =null;
                }
            }
            catch
            {
                // If the chosen format rejects the text, the method retries once as Code 128. For
                // example, letters passed with EAN_13 come back as a Code 128 bitmap. If this
                // retry also throws, the exception reaches the caller.
                writer.Format = BarcodeFormat.CODE_128;
                map = writer.Write(text);
            }
            return map;
        }
        /// <summary>
        /// Copies the set modules of a matrix into a new matrix whose origin is the top-left corner
        /// of their enclosing rectangle, which drops the blank rows and columns above and to the
        /// left.
        /// </summary>
        private static BitMatrix DeleteWhite(BitMatrix matrix)
        {
            // rec holds left, top, width and height. The new size adds one to width and height.
            // For example, rec = [4, 4, 20, 20] gives a 21×21 matrix whose cell [0,0] is the
            // source cell [4,4].
            var rec = matrix.getEnclosingRectangle();
            var resWidth = rec[2] + 1;
            var resHeight = rec[3] + 1;

            var resMatrix = new BitMatrix(resWidth, resHeight);
            resMatrix.clear();
            for (int i = 0; i < resWidth; i++)
            {
                for (int j = 0; j < resHeight; j++)
                {
                    // Each source cell is read at its offset (i + left, j + top), and only true
                    // cells are written because the new matrix starts cleared.
                    if (matrix[i + rec[0], j + rec[1]])
                        resMatrix[i, j] = true;
                }
            }
            return resMatrix;
        }
    }
}
