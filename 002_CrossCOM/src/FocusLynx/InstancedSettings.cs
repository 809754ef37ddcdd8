/*
 * Keeps a list of key/value string pairs for one instance number and stores it in a file named
 * after that number. The constructor loads the file once, and every SetSetting rewrites the whole
 * file unless FileHandler.IsDuringRegister is set, in which case changes stay in memory only. Load
 * and Save log and swallow errors, so a missing or unreadable file leaves the settings empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using CrossCOM.Utilities;
using Jalrobex;

namespace CrossCOM.FocusLynx
{
    public class SettingsPair
    {
        public SettingsPair() { }
        public SettingsPair(string key, string data)
        {
            Key = key;
            Value = data;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }

    internal class InstancedSettings : ISettingsProvider
    {
        private readonly int instanceId;
        /// <summary>
        /// Example: instance 3 maps to Instance-3.xml.
        /// </summary>
        private string instanceDataFileName => "Instance-" + instanceId.ToString() + ".xml";
        private List<SettingsPair> SettingsData { get; set; } = new List<SettingsPair>();
        /// <summary>
        /// Ends with a slash, so Load and Save can append the file name by plain concatenation and
        /// get the same path that Clear builds with Path.Combine.
        /// </summary>
        private readonly string dataPath = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/Jalrobex/FocuserData/FocusLynxHub/").ToString();

        internal InstancedSettings(int instanceID)
        {
            instanceId = instanceID;
            Load();
        }

        private void Load()
        {
            try
            {
                // If this throws, SettingsData keeps its initial empty list.
                SettingsData = FileSerializer.DeSerializeObjectFromFile<List<SettingsPair>>(dataPath + instanceDataFileName);
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage(ex);
            }
        }

        private void Save()
        {
            try
            {
                if (!FileHandler.IsDuringRegister)
                    FileSerializer.SerializeObject(SettingsData, dataPath + instanceDataFileName);
            }
            catch (Exception ex)
            {
                EventLogger.LogMessage(ex);
            }
        }

        public void Clear()
        {
            SettingsData.Clear();
            // Unlike Save, this has no try block, so a deletion error reaches the caller after the
            // in-memory list is already cleared.
            File.Delete(Path.Combine(dataPath, instanceDataFileName));
        }

        /// <summary>
        /// Removing every match before adding keeps at most one pair per key, and the updated pair
        /// moves to the end of the list.
        /// </summary>
        public void SetSetting(string key, string value)
        {
            if (SettingsData.Any(o => o.Key == key))
                SettingsData.RemoveAll(o => o.Key == key);

            SettingsData.Add(new SettingsPair(key, value));
            Save();
        }

        public string GetSetting(string key)
        {
            // Returns null for a missing key, which is the same result as a key stored with a null
            // value.
            if (SettingsData.Any(o => o.Key == key))
                return SettingsData.First(o => o.Key == key).Value;
            else
                return null;
        }
    }
}
