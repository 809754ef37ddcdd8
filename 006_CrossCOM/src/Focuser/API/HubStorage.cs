/*
 * Keeps a static registry of hubs, keyed by instance number. The static constructor reads the
 * saved key list from HubInstanceData.xml, makes sure key 0 is present, sorts the keys and builds
 * one HubRev3 for each key, each with its own InstancedSettings. Focuser ids map two per hub: an
 * even id selects Focuser1 and an odd id selects Focuser2. AddNewInstance and RemoveInstance keep
 * KeysCache in step with Hubs and rewrite the key file.
 */
using CrossCOM.FocusLynx;
using CrossCOM.Utilities;
using Jalrobex.Cross.Utilities;
using TorriTor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CrossCOM.Focuser.API
{
    public static class HubStorage
    {

        /// <summary>
        /// The per-instance settings files live in the FocusLynxHub subfolder of this folder.
        /// </summary>
        private const string dataFolder = "/Jalrobex/FocuserData/";
        private static readonly string dataPath
            = SettingsPaths.ApplicationDataPath + dataFolder;

        public static KeyedList<int, HubRev3> Hubs { get; private set; }
        public static int Count => Hubs.Count;
        internal const string instanceDataFileName = "HubInstanceData.xml";

        /// <summary>
        /// Cached instace keys for quick reference
        /// </summary>
        static List<int> KeysCache;

        static HubStorage()
        {

            Hubs = new KeyedList<int,HubRev3>();

            try
            {
                // A missing or unreadable file, or a null result, leaves an empty key list.
                KeysCache = FileSerializer.DeSerializeObjectFromFile<List<int>>(dataPath + instanceDataFileName)
                    ?? new List<int>();
            }
            catch
            {
                KeysCache = new List<int>();
            }
            //add new driver if none exists or one for some reason cannot be found
            if (KeysCache.Count == 0 || !KeysCache.Contains(0))
            {
                // Instance 0 always exists after startup. The list is saved before sorting, so the
                // file can hold an order such as [2, 0].
                KeysCache.Add(0);
                SaveInstances();
            }


            // Sorting makes hubs get added to Hubs in ascending key order.
            KeysCache.Sort();


            foreach (int h in KeysCache)
            {
                try
                {
                    // If a hub fails to build, the error is logged and the loop goes on. Its key
                    // stays in KeysCache, and the rewritten file keeps it, but Hubs does not get
                    // it.
                    Hubs.Add(
                            new KeyValuePair<int, HubRev3>
                            (h,
                             new HubRev3(h, new InstancedSettings(h), null)
                            )
                    );
                }
                catch(Exception e)
                {
                    SaveInstances();
                    Server.Logging.Logger.LogMessage("Failed to load driver: " + h, LogEventLevel.Error);
                    Server.Logging.Logger.LogMessage(e);
                    //just let it fail i guess. 
                }

            }
        }

        /// <summary>
        /// For example, id 5 gives hub 2 and Focuser2, and id 4 gives hub 2 and Focuser1. A missing
        /// hub yields null through ?., and an id too large for Int16 throws an error that is logged
        /// and rethrown.
        /// </summary>
        public static TorriTor.Focuser GetFocuserOrDefault(int AlpacaID)
        {
            try
            {
                if (AlpacaID % 2 == 0)
                { return Hubs.GetValueOrDefault(Convert.ToInt16(Math.Floor((double)AlpacaID / 2)))?.Focuser1; }
                else
                { return Hubs.GetValueOrDefault(Convert.ToInt16(Math.Floor((double)AlpacaID / 2)))?.Focuser2; }
            }
            catch(Exception e)
            {
                Server.Logging.Logger.LogMessage(e);
                throw;
            }
        }

        /// <summary>
        /// Uses the same id mapping, but with GetValue and no ?., so failures are logged and
        /// rethrown to the caller instead of returning null.
        /// </summary>
        public static TorriTor.Focuser GetFocuser(int AlpacaID)
        {
            try
            {
                if (AlpacaID % 2 == 0)
                { return Hubs.GetValue(Convert.ToInt16(Math.Floor((double)AlpacaID / 2))).Focuser1; }
                else
                { return Hubs.GetValue(Convert.ToInt16(Math.Floor((double)AlpacaID / 2))).Focuser2; }
            }
            catch (Exception e)
            {
                Server.Logging.Logger.LogMessage(e);
                throw;
            }
        }

        /// <summary>
        /// Serializer errors are not caught here, so a failure during the static constructor
        /// reaches the code that first uses the class.
        /// </summary>
        internal static void SaveInstances()
        {
            if (FileHandler.IsDuringRegister == false)
            {
                FileSerializer.SerializeObject(KeysCache, dataPath + instanceDataFileName);
            }
        }

        /// <summary>
        /// An unknown id is ignored. Otherwise the hub's settings are cleared, and the hub is
        /// dropped from Hubs and KeysCache before the key file is saved.
        /// </summary>
        public static void RemoveInstance(int hubID)
        {
            if(Hubs.ContainsKey(hubID))
            {
                var h = Hubs.GetValueOrDefault(hubID);
                h.ClearSettings();
                Hubs.RemoveValue(hubID);
                KeysCache.Remove(hubID);
                SaveInstances();
            }
        }

        /// <summary>
        /// Picks the lowest free key; for example, keys {0, 1, 3} give 2.
        /// </summary>
        public static int AddNewInstance()
        {
            var keys = Hubs.GetKeys();
            int newinst = 0;
            while (keys.Contains(newinst)) { newinst++; }

            var hub = new HubRev3(newinst, new InstancedSettings(newinst), null);
            if (Hubs.GetKeys().Contains(newinst))
            { throw new FormatException("Creating new instance failed. Instance already exists."); }

            Hubs.Add(new KeyValuePair<int, HubRev3>(newinst, hub));

            // KeysCache is rebuilt from Hubs, so keys that failed to load at startup drop out of
            // the saved file here.
            KeysCache = Hubs.GetKeys();
            SaveInstances();
            return newinst;
        }
    }
}
