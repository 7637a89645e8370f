using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Utility
{
    /// <summary>
    /// USB端口打印：排版同驱动打印，Finish 时把整张小票转成 ESC/POS 光栅位图，
    /// 直接写入打印机端口（printerName 为端口设备路径），最后走纸切纸。
    /// </summary>
    public class USBPrint : Printer
    {
        public USBPrint(string printerName, double width, int height) : base(printerName, width, height)
        {
        }

        /// <summary>
        /// 结束并写入USB端口
        /// </summary>
        public override void Finish(string p = "")
        {
            byte[] data;
            using (Bitmap bitmap = Render())
            {
                data = ToEscPos(bitmap);
            }
            using (FileStream fs = new FileStream(_printerName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                fs.Write(data, 0, data.Length);
                fs.Flush();
            }
        }

        /// <summary>
        /// 位图转 ESC/POS：初始化(ESC @)、光栅位图(GS v 0)、走纸切纸(GS V B)
        /// </summary>
        private static byte[] ToEscPos(Bitmap bitmap)
        {
            int widthBytes = (bitmap.Width + 7) / 8;
            int height = bitmap.Height;
            List<byte> bytes = new List<byte> { 0x1B, 0x40 };
            bytes.AddRange(new byte[] { 0x1D, 0x76, 0x30, 0x00, (byte)(widthBytes % 256), (byte)(widthBytes / 256), (byte)(height % 256), (byte)(height / 256) });
            for (int y = 0; y < height; y++)
            {
                for (int xb = 0; xb < widthBytes; xb++)
                {
                    byte b = 0;
                    for (int bit = 0; bit < 8; bit++)
                    {
                        int x = xb * 8 + bit;
                        if (x < bitmap.Width)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            // 深色像素打印
                            if (c.A > 127 && (c.R * 299 + c.G * 587 + c.B * 114) / 1000 < 128)
                            {
                                b |= (byte)(0x80 >> bit);
                            }
                        }
                    }
                    bytes.Add(b);
                }
            }
            bytes.AddRange(new byte[] { 0x1D, 0x56, 0x42, 0x00 });
            return bytes.ToArray();
        }
    }
}
