/*
 * Maps soft-keyboard key names ("vKey" plus the key's text) to Windows virtual-key codes, and
 * keyPress sends one key down and then up through user32 keybd_event. The table is built once,
 * when the type is first used. keytype is only stored here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// 软键盘按键值：按键名（"vKey"+按键文字）对应的虚拟键码，keyPress 以模拟按键方式发送。
    /// keytype 为空时软键盘用 SendKeys 发送。
    /// </summary>
    public static class KeyBoardValue
    {
        /// <summary>
        /// 按键发送方式，空串为 SendKeys
        /// </summary>
        public static string keytype = "";

        /// <summary>
        /// 按键名 -> 虚拟键码
        /// </summary>
        public static Dictionary<string, byte> dic = Build();

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private const uint KEYEVENTF_KEYUP = 0x0002;

        private static Dictionary<string, byte> Build()
        {
            var keys = new Dictionary<string, byte>();
            for (char c = 'a'; c <= 'z'; c++)
            {
                // Letters map to their uppercase character code, which matches the virtual-key
                // code. Example: "vKeya" maps to 'A', which is 0x41.
                keys.Add("vKey" + c, (byte)char.ToUpper(c));
            }
            for (char c = '0'; c <= '9'; c++)
            {
                // The digit characters '0' to '9' are 0x30 to 0x39, the same as their virtual-key
                // codes.
                keys.Add("vKey" + c, (byte)c);
            }
            keys.Add("vKeybackspace", 0x08);
            // Aliases may share a code, but every name must be unique. A duplicate name makes Add
            // throw inside the static initializer, and the type then fails to load.
            keys.Add("vKey删除", 0x08);
            keys.Add("vKeyenter", 0x0D);
            keys.Add("vKey回车", 0x0D);
            keys.Add("vKey空格", 0x20);
            keys.Add("vKey ", 0x20);
            keys.Add("vKey.", 0xBE);
            return keys;
        }

        /// <summary>
        /// 模拟按下并抬起一个键
        /// </summary>
        public static void keyPress(byte vk)
        {
            keybd_event(vk, 0, 0, UIntPtr.Zero);
            // The key-up event must follow the key-down event, or the system treats the key as
            // still held down.
            keybd_event(vk, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
