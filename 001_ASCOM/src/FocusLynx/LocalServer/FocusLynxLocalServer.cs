using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ASCOM.FocusLynx.Multi_Instance;
using ASCOM.Utilities;
using CrossCOM.Focuser.API;
using CrossCOM.FocusLynx;
using Microsoft.Win32;

namespace ASCOM.FocusLynx
{
    /// <summary>
    /// The driver's COM local server. "/register" and "/unregister" write or remove the COM
    /// registration and the ASCOM Profile entries of every served class; any other start serves
    /// the classes through their class factories and the Alpaca API until the server is no longer
    /// in use. The setup dialog runs the four public steps again while it serves.
    /// </summary>
    public static class FocusLynxLocalServer
    {
        /// <summary>
        /// Hub 0's classes (those in this assembly carrying ServedClassName) and one pair made at
        /// run time for each hub added after it.
        /// </summary>
        private static readonly List<Type> ServedTypes = new List<Type>();
        private static readonly List<ClassFactory> ClassFactories = new List<ClassFactory>();
        private static readonly Dictionary<string, Type> HubDriverTypes = new Dictionary<string, Type>();
        private static ModuleBuilder hubDriverModule;

        private static int objectCount;
        private static int serverLocks;

        [DllImport("ole32.dll")]
        private static extern int CoResumeClassObjects();

        [STAThread]
        private static void Main(string[] args)
        {
            string command = args.Length > 0 ? args[0].ToLowerInvariant().TrimStart('-', '/') : string.Empty;
            switch (command)
            {
                case "register":
                    RegisterObjects();
                    return;
                case "unregister":
                    UnregisterObjects();
                    return;
            }

            LoadComObjectAssemblies();
            RegisterClassFactories();
            AlpacaManager.StartAlpaca();
            try
            {
                // Started by hand the server runs until its process is ended; started by COM it
                // ends once no driver object and no lock is left.
                bool startedByCOM = command == "embedding";
                using (var inUseCheck = new System.Windows.Forms.Timer { Interval = 1000 })
                {
                    inUseCheck.Tick += (sender, e) =>
                    {
                        if (startedByCOM && objectCount == 0 && serverLocks == 0)
                            Application.ExitThread();
                    };
                    inUseCheck.Start();
                    Application.Run();
                }
            }
            finally
            {
                AlpacaManager.StopAlpaca();
                RevokeClassFactories();
            }
        }

        #region Served classes

        /// <summary>
        /// Rebuilds the list of served classes from this assembly and the hubs now in HubStorage.
        /// </summary>
        public static void LoadComObjectAssemblies()
        {
            ServedTypes.Clear();
            ServedTypes.AddRange(Assembly.GetExecutingAssembly().GetTypes().Where(t => t.IsDefined(typeof(ServedClassNameAttribute), false)));

            foreach (int hubID in HubStorage.Hubs.GetKeys().Where(h => h != 0).OrderBy(h => h))
            {
                foreach (DriverFor focuser in new[] { DriverFor.Focuser1, DriverFor.Focuser2 })
                {
                    int index = hubID * 2 + (int)focuser - 1;
                    ServedTypes.Add(HubDriverType(new DriverID(focuser, index, DriverGuid(index))));
                }
            }
        }

        /// <summary>
        /// A stable CLSID for a run-time class, derived from its device index.
        /// </summary>
        private static Guid DriverGuid(int index)
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("ASCOM.FocusLynx driver " + index)));
        }

        /// <summary>
        /// Makes (once per ProgID) a class derived from Focuser1.Focuser or Focuser2.Focuser that
        /// carries the hub's HubID, CLSID, ProgID and name.
        /// </summary>
        private static Type HubDriverType(DriverID driver)
        {
            if (HubDriverTypes.TryGetValue(driver.ProgID, out Type type))
                return type;

            if (hubDriverModule == null)
                hubDriverModule = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("ASCOM.FocusLynx.HubDrivers"), AssemblyBuilderAccess.Run).DefineDynamicModule("ASCOM.FocusLynx.HubDrivers");

            Type baseType = driver.Focuser == DriverFor.Focuser1 ? typeof(Focuser1.Focuser) : typeof(Focuser2.Focuser);
            TypeBuilder builder = hubDriverModule.DefineType(driver.ProgID, TypeAttributes.Public | TypeAttributes.Class, baseType);
            builder.DefineDefaultConstructor(MethodAttributes.Public);
            builder.SetCustomAttribute(Attribute<HubIDAttribute>(driver.Index / 2));
            builder.SetCustomAttribute(Attribute<GuidAttribute>(driver.DriverGuid.ToString()));
            builder.SetCustomAttribute(Attribute<ProgIdAttribute>(driver.ProgID));
            builder.SetCustomAttribute(Attribute<ServedClassNameAttribute>(driver.ServedClassName));
            builder.SetCustomAttribute(Attribute<ComVisibleAttribute>(true));
            type = builder.CreateType();

            HubDriverTypes.Add(driver.ProgID, type);
            return type;
        }

        private static CustomAttributeBuilder Attribute<T>(object argument)
        {
            return new CustomAttributeBuilder(typeof(T).GetConstructor(new[] { argument.GetType() }), new[] { argument });
        }

        #endregion

        #region Registration

        /// <summary>
        /// COM registration (ProgID, CLSID, LocalServer32) and the ASCOM Profile entry of each
        /// served class; nothing is written to the hub files meanwhile.
        /// </summary>
        public static void RegisterObjects()
        {
            FileHandler.IsDuringRegister = true;
            try
            {
                LoadComObjectAssemblies();
                string serverPath = Assembly.GetExecutingAssembly().Location;

                foreach (Type type in ServedTypes)
                {
                    string clsid = type.GUID.ToString("B");
                    string progId = type.GetCustomAttribute<ProgIdAttribute>().Value;
                    string name = type.GetCustomAttribute<ServedClassNameAttribute>().DisplayName;

                    using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("CLSID\\" + clsid))
                    {
                        key.SetValue("", name);
                        using (RegistryKey sub = key.CreateSubKey("ProgId"))
                            sub.SetValue("", progId);
                        using (RegistryKey sub = key.CreateSubKey("LocalServer32"))
                            sub.SetValue("", serverPath);
                    }
                    using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId))
                    {
                        key.SetValue("", name);
                        using (RegistryKey sub = key.CreateSubKey("CLSID"))
                            sub.SetValue("", clsid);
                    }

                    using (var profile = new Profile { DeviceType = "Focuser" })
                        profile.Register(progId, name);
                }
            }
            finally
            {
                FileHandler.IsDuringRegister = false;
            }
        }

        public static void UnregisterObjects()
        {
            FileHandler.IsDuringRegister = true;
            try
            {
                LoadComObjectAssemblies();

                foreach (Type type in ServedTypes)
                {
                    string progId = type.GetCustomAttribute<ProgIdAttribute>().Value;

                    Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"), false);
                    Registry.ClassesRoot.DeleteSubKeyTree(progId, false);

                    using (var profile = new Profile { DeviceType = "Focuser" })
                        profile.Unregister(progId);
                }
            }
            finally
            {
                FileHandler.IsDuringRegister = false;
            }
        }

        #endregion

        #region Class factories and use count

        /// <summary>
        /// Replaces the registered class objects by one factory per served class.
        /// </summary>
        public static void RegisterClassFactories()
        {
            RevokeClassFactories();
            foreach (Type type in ServedTypes)
            {
                var factory = new ClassFactory(type);
                factory.RegisterClassObject();
                ClassFactories.Add(factory);
            }
            Marshal.ThrowExceptionForHR(CoResumeClassObjects());
        }

        private static void RevokeClassFactories()
        {
            foreach (ClassFactory factory in ClassFactories)
                factory.RevokeClassObject();
            ClassFactories.Clear();
        }

        internal static void CountObject() { Interlocked.Increment(ref objectCount); }

        internal static void UncountObject() { Interlocked.Decrement(ref objectCount); }

        internal static void CountLock() { Interlocked.Increment(ref serverLocks); }

        internal static void UncountLock() { Interlocked.Decrement(ref serverLocks); }

        #endregion
    }
}
