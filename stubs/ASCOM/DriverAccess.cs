// Stand-in for the ASCOM Platform's ASCOM.DriverAccess.Focuser: creates a driver by its ProgID the
// way COM does (registry ProgID -> CLSID -> the registered local server, whose class factory makes
// the object), all in this process, and passes the IFocuserV3 members through to it.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using ASCOM.DeviceInterface;
using Microsoft.Win32;

namespace ASCOM.DriverAccess
{
    public class Focuser : IFocuserV3, IDisposable
    {
        readonly IFocuserV3 driver;

        public Focuser(string focuserId)
        {
            driver = (IFocuserV3)CreateObject(focuserId);
        }

        const int CLSCTX_LOCAL_SERVER = 4;
        const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        static Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [DllImport("ole32.dll")]
        static extern int CoCreateInstance(ref Guid rclsid, IntPtr pUnkOuter, int dwClsContext, ref Guid riid, out IntPtr ppv);

        /// <summary>
        /// When no class factory for the CLSID is registered in this process, the local server
        /// named under LocalServer32 is loaded here and started as COM starts it, without its
        /// message loop: the static LoadComObjectAssemblies and RegisterClassFactories of the
        /// type holding its entry point.
        /// </summary>
        static object CreateObject(string progId)
        {
            var clsidText = Registry.ClassesRoot.OpenSubKey(progId + "\\CLSID")?.GetValue("") as string;
            if (clsidText == null)
                throw new COMException("Class not registered: " + progId, REGDB_E_CLASSNOTREG);
            var clsid = new Guid(clsidText);

            int hr = CoCreateInstance(ref clsid, IntPtr.Zero, CLSCTX_LOCAL_SERVER, ref IID_IUnknown, out IntPtr unknown);
            if (hr == REGDB_E_CLASSNOTREG)
            {
                var path = Registry.ClassesRoot.OpenSubKey("CLSID\\" + clsid.ToString("B") + "\\LocalServer32")?.GetValue("") as string;
                if (path == null)
                    throw new COMException("No local server registered for " + progId, REGDB_E_CLASSNOTREG);
                var server = Assembly.LoadFrom(path).EntryPoint.DeclaringType;
                foreach (var start in new[] { "LoadComObjectAssemblies", "RegisterClassFactories" })
                    server.GetMethod(start, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
                hr = CoCreateInstance(ref clsid, IntPtr.Zero, CLSCTX_LOCAL_SERVER, ref IID_IUnknown, out unknown);
            }
            Marshal.ThrowExceptionForHR(hr);
            try { return Marshal.GetObjectForIUnknown(unknown); }
            finally { Marshal.Release(unknown); }
        }

        public bool Connected { get => driver.Connected; set => driver.Connected = value; }
        public string Description => driver.Description;
        public string DriverInfo => driver.DriverInfo;
        public string DriverVersion => driver.DriverVersion;
        public short InterfaceVersion => driver.InterfaceVersion;
        public string Name => driver.Name;
        public ArrayList SupportedActions => driver.SupportedActions;
        public string Action(string actionName, string actionParameters) => driver.Action(actionName, actionParameters);
        public void CommandBlind(string command, bool raw) => driver.CommandBlind(command, raw);
        public bool CommandBool(string command, bool raw) => driver.CommandBool(command, raw);
        public string CommandString(string command, bool raw) => driver.CommandString(command, raw);
        public void Dispose() => driver.Dispose();
        public void SetupDialog() => driver.SetupDialog();
        public bool Absolute => driver.Absolute;
        public void Halt() => driver.Halt();
        public bool IsMoving => driver.IsMoving;
        public bool Link { get => driver.Link; set => driver.Link = value; }
        public int MaxIncrement => driver.MaxIncrement;
        public int MaxStep => driver.MaxStep;
        public void Move(int position) => driver.Move(position);
        public int Position => driver.Position;
        public double StepSize => driver.StepSize;
        public bool TempComp { get => driver.TempComp; set => driver.TempComp = value; }
        public bool TempCompAvailable => driver.TempCompAvailable;
        public double Temperature => driver.Temperature;
    }
}
