using System;
using System.Runtime.InteropServices;

namespace FenlaVio.WinAPI
{
    /// <summary>
    /// Class for User32 calls in Win API.
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// The API call to destroy icon.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Posts a message.
        /// </summary>
        /// <param name="hwnd">Handle to the window.</param>
        /// <param name="msg">Message id.</param>
        /// <param name="wparam">Word parameter.</param>
        /// <param name="lparam">Long parameter.</param>
        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        /// <summary>
        /// Registers a message.
        /// </summary>
        /// <param name="message">Message name.</param>
        /// <returns>Registered message id.</returns>
        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);
    }
}
