/*
 * Provides Win32 message and style constants plus helpers for WinForms windows. These include a
 * WM_NCHITTEST handler that turns the corners and edges of a resizable form into resize areas, an
 * OS version lookup through WMI, and a Winsock name-resolution import.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using FenlaVio;
using FenlaVio.WinAPI;

namespace BranoMex.Common.WinAPI
{
    public static class Win32
    {
        public const int WS_MINIMIZEBOX = 0x20000;

        // Styles
        public const int CS_DBLCLKS = 0x8;

        public const int WM_TASKBAR_R_CLICK = 0x0313;
        public const int WM_NCHITTEST       = 0x0084;
        public const int HTCLIENT           = 0x1;

        public const int HTCAPTION = 0x2;

        public const int HWND_BROADCAST = 0xFFFF;

        public const int ERROR_FILE_NOT_FOUND = 2;

        /// <summary>
        /// Registered when it is read (not when the class is first used, so the rest of the class
        /// works where user32 is missing). Windows returns the same message id for the same string
        /// in every process, so all running instances share it.
        /// </summary>
        public static int WmShowme => User32.RegisterWindowMessage("WM_SHOWME");

        public static bool ProcessResizeMessage(this IControlBoxForm form, ref Message m)
        {

            if (!(form.IsResizable && m.Msg == WM_NCHITTEST))
            {
                return false;
            }

            // LParam carries screen coordinates as signed 16-bit halves; casting through short
            // keeps negative values on monitors left of or above the primary one.
            var x = (int)unchecked((short)(m.LParam.ToInt64() & 0xFFFF));
            var y = (int)unchecked((short)((m.LParam.ToInt64() & 0xFFFF0000) >> 16));
            var pt = form.PointToClient(new Point(x, y));
            var clientSize = form.ClientSize;

            // Corners are 16-pixel squares tested before the edge rectangles, in the order
            // bottom-right, top-left, top-right, bottom-left; the first hit sets m.Result. A form
            // whose IsMirrored is true swaps the left and right corner codes. For example, in a
            // 300x200 client area the point (290,195) gives 17, or 13 when mirrored.
            if (pt.X >= clientSize.Width - 16 && pt.Y >= clientSize.Height - 16)
            {
                m.Result = (IntPtr)(form.IsMirrored ? 13 : 17);
                return true;
            }

            if (pt.X <= 16 && pt.Y <= 16)
            {
                m.Result = (IntPtr)(form.IsMirrored ? 17 : 13);
                return true;
            }

            if (pt.X >= clientSize.Width - 16 && pt.Y <= 16)
            {
                m.Result = (IntPtr)(form.IsMirrored ? 16 : 14);
                return true;
            }

            if (pt.X <= 16 && pt.Y >= clientSize.Height - 16 && clientSize.Height >= 16)
            {
                m.Result = (IntPtr)(form.IsMirrored ? 14 : 16);
                return true;
            }

            if (form.LeftBorder.Contains(pt))
            {
                m.Result = new IntPtr(10);
                return true;
            }

            if (form.RightBorder.Contains(pt))
            {
                m.Result = new IntPtr(11);
                return true;
            }

            if (form.TopBorder.Contains(pt))
            {
                m.Result = new IntPtr(12);
                return true;
            }

            // Returns false when no border contains the point, leaving m.Result untouched.
            if (!form.BottomBorder.Contains(pt))
            {
                return false;
            }

            m.Result = new IntPtr(15);
            return true;
        }

        public static string GetWindowsVersion(Action<Exception> logger)
        {
            // The .NET version is the fallback, and the first WMI Win32_OperatingSystem row
            // replaces it. Any query error, including a null Version, goes to logger and the
            // fallback is kept.
            var result = Environment.OSVersion.Version.ToString();
            const string Query = "SELECT Version FROM Win32_OperatingSystem";

            using (var searcher = new ManagementObjectSearcher(Query))
            {
                try
                {
                    foreach (var instance in searcher.Get())
                    {
                        result = instance["Version"].ToString();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    logger(ex);
                }
            }

            return result;
        }

        public static class WS2
        {
            /// <summary>
            /// Returns 0 on success, with addResult pointing to a native list of results;
            /// SetLastError lets Marshal.GetLastWin32Error read a failure code.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("ws2_32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            public static extern int GetAddrInfoW([System.Runtime.InteropServices.In] string nodename, [System.Runtime.InteropServices.In] string servicename, [System.Runtime.InteropServices.In] IntPtr hints, out IntPtr addResult);
        }
    }
}
