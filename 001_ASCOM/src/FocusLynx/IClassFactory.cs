/*
 * Declares COM's standard IClassFactory interface, through which COM clients create objects and
 * keep the server loaded.
 */
using System;
using System.Runtime.InteropServices;

namespace ASCOM.FocusLynx
{
    [ComVisible(false), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000001-0000-0000-C000-000000000046")]
    public interface IClassFactory
    {
        void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
        void LockServer(bool fLock);
    }


}
