/*
 * Platform invoke declarations for the coredll.dll hot-key functions. ResetHotKey releases key
 * code 114 through UnregisterFunc1 and registers it again to hWnd, using 114 as the hot-key id as
 * well.
 */
using System;
using System.Runtime.InteropServices;
using App.Options;

namespace Interop
{
    public class HotKeyNative
    {
        [DllImport("coredll.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, int vk);

        [DllImport("coredll.dll", EntryPoint = "UnregisterFunc1")]
        private static extern bool UnregisterFunc1(KeyModifiers fsModifiers, int vk);

        public static void ResetHotKey(IntPtr hWnd, int y, int s)
        {
            const int VK_TALK = 114;
            UnregisterFunc1(KeyModifiers.None, VK_TALK);
            RegisterHotKey(hWnd, VK_TALK, KeyModifiers.None, VK_TALK);
        }
    }
}
