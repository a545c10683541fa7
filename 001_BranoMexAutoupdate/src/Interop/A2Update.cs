/*
 * Declares P/Invoke entry points into the native a2update.dll, all using the cdecl convention.
 * Through them, callers register an action callback and an update handler, dispatch actions, and
 * finalize the library.
 */
using System.Runtime.InteropServices;
using BranoMex.Autoupdate.Interop.Enums;

namespace BranoMex.Autoupdate.Interop
{
    /// <summary>
    ///     Interface of the functions which imported from A2Update.dll
    /// </summary>
    public static class A2Update
    {
        [DllImport("a2update.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FinalizeUpdateLibrary(uint waitDelay);

        /// <summary>
        /// The delegate is marshaled as a function pointer, so keep it referenced in managed code
        /// while native code may call it; otherwise the garbage collector can reclaim it.
        /// </summary>
        [DllImport("a2update.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool SetUpdaterActionCallback(UpdaterActionCallback updateCallback);

        [DllImport("a2update.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern bool SetUpdateHandler(UpdateHandler handler);

        /// <summary>
        /// Both string arguments are passed as null-terminated UTF-16 pointers, and the result
        /// comes back as a 64-bit integer.
        /// </summary>
        [DllImport("a2update.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern long DoUpdaterAction(UpdaterActionType actionType, [MarshalAs(UnmanagedType.LPWStr)] string actionGuid, int iActionParam, [MarshalAs(UnmanagedType.LPWStr)] string strActionParam);
    }
}
