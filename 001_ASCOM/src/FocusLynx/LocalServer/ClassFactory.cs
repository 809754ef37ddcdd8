/*
 * Exposes one served driver class to COM clients. FocusLynxLocalServer registers one factory per
 * class in a suspended state, resumes them all together, and revokes them on exit. Each
 * CreateInstance builds a new driver object and returns the interface pointer the client asked
 * for. LockServer feeds the server's lock count, which decides when a server started by COM ends.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ASCOM.FocusLynx
{
    /// <summary>
    /// The COM class object of one served driver class: registered with the COM runtime while the
    /// server runs, it creates a driver object for each client.
    /// </summary>
    internal class ClassFactory : IClassFactory
    {
        private const int CLSCTX_LOCAL_SERVER = 4;
        /// <summary>
        /// One registered class object serves any number of clients, so every driver of a class
        /// lives in this one server process.
        /// </summary>
        private const int REGCLS_MULTIPLEUSE = 1;
        private const int REGCLS_SUSPENDED = 4;
        private const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [DllImport("ole32.dll")]
        private static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, int dwClsContext, int flags, out uint lpdwRegister);

        [DllImport("ole32.dll")]
        private static extern int CoRevokeClassObject(uint dwRegister);

        private readonly Type classType;
        /// <summary>
        /// The token CoRegisterClassObject returns; RevokeClassObject hands it back to end that
        /// registration.
        /// </summary>
        private uint cookie;

        internal ClassFactory(Type type)
        {
            classType = type;
        }

        /// <summary>
        /// Registers suspended; FocusLynxLocalServer resumes all class objects at once.
        /// </summary>
        internal void RegisterClassObject()
        {
            Guid clsid = classType.GUID;
            // A failed HRESULT becomes an exception here, so RegisterClassFactories stops before
            // adding this factory to its list.
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, this, CLSCTX_LOCAL_SERVER, REGCLS_MULTIPLEUSE | REGCLS_SUSPENDED, out cookie));
        }

        internal void RevokeClassObject()
        {
            CoRevokeClassObject(cookie);
        }

        public void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            if (pUnkOuter != IntPtr.Zero)
                throw new COMException("Aggregation is not supported.", CLASS_E_NOAGGREGATION);

            // This uses the public parameterless constructor. For a class made at run time, that
            // is the default constructor HubDriverType defines, and it picks its hub from
            // HubIDAttribute.
            object driver = Activator.CreateInstance(classType);
            // A request for IUnknown is answered directly, without searching the class's
            // interfaces.
            if (riid == IID_IUnknown)
            {
                ppvObject = Marshal.GetIUnknownForObject(driver);
                return;
            }

            // riid is a ref parameter, which a lambda cannot capture, so it is copied first.
            Guid iid = riid;
            // GetInterfaces also lists inherited interfaces, so a run-time subclass answers for
            // its base Focuser's COM interfaces.
            Type comInterface = classType.GetInterfaces().FirstOrDefault(i => i.GUID == iid);
            if (comInterface == null)
                throw new COMException("The class does not implement the requested interface.", E_NOINTERFACE);
            ppvObject = Marshal.GetComInterfaceForObject(driver, comInterface);
        }

        /// <summary>
        /// These counters are checked each second by Main's timer; while any lock remains, a server
        /// started by COM keeps running.
        /// </summary>
        public void LockServer(bool fLock)
        {
            if (fLock)
                FocusLynxLocalServer.CountLock();
            else
                FocusLynxLocalServer.UncountLock();
        }
    }
}
