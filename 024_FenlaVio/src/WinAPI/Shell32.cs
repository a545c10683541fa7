using System;
using System.Runtime.InteropServices;

namespace FenlaVio.WinAPI
{
    /// <summary>
    /// Class for Shell32 calls in Win API.
    /// </summary>
    public static class Shell32
    {
        /// <summary>
        /// File information filled by SHGetFileInfo: the icon handle, its index, the attributes and
        /// the display and type names.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct Shfileinfo
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// Gets information about a file, such as its icon (flags SHGFI_*).
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref Shfileinfo psfi, uint cbFileInfo, uint uFlags);
    }
}
