/*
 * Keeps one process-wide keyed list of hub instances and saves only their integer keys to an XML
 * file under the common application data folder. The static constructor reads the saved keys,
 * makes sure key 0 exists, sorts them and builds a HubRev3 for each, logging any hub that fails to
 * build. GetFocuser maps an Alpaca device number to a hub and to one of its two focusers.
 * AddNewInstance and RemoveInstance change the live list and then rewrite the file through
 * SaveInstances.
 */
using CrossCOM.FocusLynx;
using CrossCOM.Utilities;
using JalrobexDriverTools;
using TorriTor;
using Jalrobex;
using System;
using System.Collections.Generic;
using System.Linq;
using CrossCOM.Server.Logging;

namespace CrossCOM.Focuser.API
{
    public static class HubStorage
    {
        #region Fields

        private const string dataFolder = @"/Jalrobex/FocuserData/";
        private static readonly string dataPath;
        internal const string instanceDataFileName = @"HubInstanceData.xml";
        static private List<int> KeysCache;

        #endregion Fields

        #region Properties

        public static int Count { get => ((List<KeyValuePair<int, HubRev3>>)Hubs).Count; }

        static internal KeyedList<int, HubRev3> Hubs { get; private set; }

        #endregion Properties

        static HubStorage()
        {
            dataPath = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + dataFolder).ToString();
            Hubs = new KeyedList<int, HubRev3>();
            //load data:
            try
            {
                // A missing file, a null result or a read error all leave an empty key list, so
                // startup goes on from scratch.
                KeysCache = FileSerializer.DeSerializeObjectFromFile<List<int>>(dataPath + instanceDataFileName) ?? new List<int>();
            }
            catch
            {
                KeysCache = new List<int>();
            }
            // Key 0 is added whenever it is absent and written back at once, so hub 0 is always
            // built.
            if (KeysCache.Count == 0 || !KeysCache.Contains(0))
            {
                KeysCache.Add(0);
                SaveInstances();
            }
            // Sorting makes the hubs get added in ascending key order.
            KeysCache.Sort();

            foreach (var k in KeysCache)
            {
                try
                {
                    Hubs.Add(new KeyValuePair<int, HubRev3>(k, new HubRev3(k, new InstancedSettings(k), new Jalrobex.EventLoggerInstance())));
                }
                catch (Exception e)
                {
                    // The failed key stays in KeysCache, so this rewrite keeps it in the file and
                    // the next start tries it again.
                    SaveInstances();
                    Logger.LogMessage("Failed to load driver: " + k, LogEventLevel.Error);
                    Logger.LogMessage(e);
                }
            }

        }

        public static IFocuser GetFocuser(int AlpacaID)
        {
            try
            {
                // Even IDs pick Focuser1 and odd IDs pick Focuser2 of hub ID / 2; for example,
                // AlpacaID 5 reaches Focuser2 of hub 2.
                if (AlpacaID % 2 == 0)
                {
                    return Hubs.GetValue(Convert.ToInt16(Math.Floor((double)AlpacaID / 2))).Focuser1;
                }
                else
                {
                    return Hubs.GetValue(Convert.ToInt16(Math.Floor((double)AlpacaID / 2))).Focuser2;
                }
            }
            catch (Exception e)
            {
                Logger.LogMessage(e);
                // The exception is logged here and then rethrown unchanged to the caller.
                throw;
            }
        }

        internal static void SaveInstances()
        {
            // While IsDuringRegister is set, nothing is written, but the in-memory key list still
            // changes.
            if (!FileHandler.IsDuringRegister)
            {
                FileSerializer.SerializeObject<List<int>>(KeysCache, dataPath + instanceDataFileName);
            }
        }

        internal static void RemoveInstance(int hubID)
        {
            // An unknown hubID does nothing.
            if (Hubs.ContainsKey(hubID))
            {
                var closeHub = Hubs.GetValue(hubID);
                closeHub.ClearSettings();
                Hubs.RemoveValue(hubID);
                // Once removed, the key counts as free, and AddNewInstance may hand it out again.
                KeysCache.Remove(hubID);
                SaveInstances();
            }
        }

        internal static int AddNewInstance()
        {
            List<int> availableKlyes = Hubs.GetKeys();
            int key = 0;
            // Finds the lowest unused key; with keys 0, 1 and 3, the new key is 2.
            while (availableKlyes.Contains(key))
            {
                key++;
            }
            var newValue = new HubRev3(key, new InstancedSettings(key), new Jalrobex.EventLoggerInstance());
            // Checks the key a second time after the hub is built, and throws if the key is now
            // taken.
            if (Hubs.GetKeys().Contains(key))
            {
                throw new FormatException("Creating new instance failed. Instance already exists.");
            }
            Hubs.Add(new KeyValuePair<int, HubRev3>(key, newValue));
            // The cache is rebuilt from the live hubs only, so keys that failed to load at startup
            // are dropped from the saved file here.
            KeysCache = Hubs.GetKeys();
            SaveInstances();
            return key;
        }
    }
}
