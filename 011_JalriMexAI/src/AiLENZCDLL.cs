/*
 * Declares the entry points of a native library loaded from a fixed absolute path, all with the
 * cdecl convention. CreateAlz returns a handle that every other call except the two free functions
 * takes as its first argument, and destroyAlz takes it back. Nothing is wrapped here: reading
 * returned pointers, passing lengths and releasing memory are left to callers.
 */
using System;
using System.Runtime.InteropServices;

namespace JalriMex.AI
{
    public class AiLENZCDLL
    {
        /// <summary>
        /// The library is loaded from this drive path on the first call of any of these methods; if
        /// it is not there, that call throws DllNotFoundException.
        /// </summary>
        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CreateAlz(string path);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr destroyAlz(IntPtr pAlzObj);

        /// <summary>
        /// imgLen is passed apart from the array and is not checked against img.Length here.
        /// </summary>
        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr recognize(IntPtr pAlzObj, byte[] img, int imgLen);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr confirm(IntPtr pAlzObj, sbyte[] inputJson);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add(IntPtr pAlzObj, sbyte[] inputJson);

        /// <summary>
        /// This overload marshals the string as an ANSI char pointer; the next one passes bytes the
        /// caller has already encoded, as confirm and add do.
        /// </summary>
        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr deleteSku(IntPtr pAlzObj, [MarshalAs(UnmanagedType.LPStr)] string delCtg);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr deleteSku(IntPtr pAlzObj, sbyte[] delCtg);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr checkSkuNumber(IntPtr pAlzObj);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int reload(IntPtr pAlzObj);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr checkVersion(IntPtr pAlzObj);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr registration(IntPtr pAlzObj, string inpStr);

        /// <summary>
        /// fileNum is passed apart from the array and is not checked against filePaths.Length here.
        /// </summary>
        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr massAdd(IntPtr pAlzObj, string[] filePaths, int fileNum);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr massAddProg(IntPtr pAlzOb);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int checkDbSize(IntPtr pAlzObj);

        /// <summary>
        /// crop returns a pointer and writes a second pointer into retLen; freeCroppedMem takes the
        /// same pair of pointer types.
        /// </summary>
        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr crop(IntPtr pAlzObj, byte[] img, int imgLen, string cropJson, out IntPtr retLen);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void freeCroppedMem(IntPtr img, IntPtr retLen);

        [DllImport("D:\\JALDETEC\\AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void freeStrMem(IntPtr str);

    }
}
