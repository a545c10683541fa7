using BranoMex.Common.WinAPI;
using FenlaVio.WinAPI;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FenlaVio.Services {
    public static class IconService {
        public enum IconSize {
            Large = 0x0,
            Small = 0x1
        }

        /// <summary>
        /// The caller owns the returned icon and must dispose it.
        /// </summary>
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay = false) {
            var shfileinfo = new Shell32.Shfileinfo();
            // Flags are combined by addition, which equals OR only while each flag is added at
            // most once. The overlay flag is added only when linkOverlay is set.
            var flags = (uint) (0x100 | 0x10);
            if (linkOverlay) flags += 0x8000;

            /* Check the size specified for return. */
            flags += (uint) (size == IconSize.Small ? 0x1 : 0x0);

            Shell32.SHGetFileInfo(name, 128, ref shfileinfo,
                (uint) Marshal.SizeOf(shfileinfo),
                flags);

            // Copy (clone) the returned icon to a new object, thus allowing us to clean-up properly
            var icon = (Icon) Icon.FromHandle(shfileinfo.hIcon).Clone();
            // The handle is destroyed only after Clone, because the Icon from FromHandle does not
            // own it.
            User32.DestroyIcon(shfileinfo.hIcon); // Cleanup
            return icon;
        }
    }
}
