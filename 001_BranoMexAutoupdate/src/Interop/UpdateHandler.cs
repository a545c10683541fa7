/*
 * Cdecl callback taking an integer kind and a UTF-16 string, returning an int.
 */
using System.Runtime.InteropServices;

namespace BranoMex.Autoupdate.Interop
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int UpdateHandler(int nType,
        [MarshalAs(UnmanagedType.LPWStr)]
        string sText);
}
