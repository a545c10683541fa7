/*
 * Cdecl callback receiving an action GUID, a command, int and string arguments, and a raw buffer
 * with its length in bufLen.
 */
using BranoMex.Autoupdate.Interop.Enums;
using System;
using System.Runtime.InteropServices;

namespace BranoMex.Autoupdate.Interop
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int UpdaterActionCallback(
        [MarshalAs(UnmanagedType.LPWStr)] string actionGuid, UpdaterCallbackCommandType aCommand, int aIntParam,
        [MarshalAs(UnmanagedType.LPWStr)] string aStrParam, int bufLen, IntPtr buffer);
}
