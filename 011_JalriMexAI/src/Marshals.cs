/*
 * Reads a NUL-terminated UTF-8 string from unmanaged memory. It scans byte by byte for the
 * terminating zero, copies the bytes before it into a managed array, and decodes that array.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JalriMex.AI
{
    public class Marshals
    {
        /// <summary>
        /// 把一个非托管内存区域复制到一个托管的 8 位无符号整数数组中。
        /// </summary>
        /// <param name="ptr">要复制的非托管指针</param>
        /// <returns>非托管指针指向的字符串</returns>
        public static string PtrToStringUTF8(IntPtr ptr)
        {
            int count = 0;
            while (Marshal.ReadByte(ptr+count) != 0)
                count++;
            byte[] bufTemp = new byte[count];
            Marshal.Copy(ptr, bufTemp, 0, count);
            return Encoding.UTF8.GetString(bufTemp);
        }
    }
}
