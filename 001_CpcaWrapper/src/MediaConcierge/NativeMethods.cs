using System;
using System.Runtime.InteropServices;

namespace MediaConcierge
{
    /// <summary>
    /// Win32 API の呼び出し
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// DLLをロードする（失敗時は IntPtr.Zero）
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr LoadLibrary(string lpFileName);
    }
}
