using System;
using System.Runtime.InteropServices;
using App.Options;

namespace Interop
{
    public class HotKeyNative
    {
        [DllImport("coredll.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, ViewOptions fsModifiers, int vk);

        [DllImport("coredll.dll", EntryPoint = "UnregisterFunc1")]
        private static extern bool UnregisterFunc1(ViewOptions fsModifiers, int vk);

        public static void ResetHotKey(IntPtr x, int y, int s)
        {
            const int VK_TALK = 114;
            UnregisterFunc1(0, VK_TALK);
            RegisterHotKey(x, VK_TALK, 0, VK_TALK);
        }
    }
}
