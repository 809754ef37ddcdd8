/*
 * Keeps one instance's settings as key/value pairs in an XML file named after the instance number,
 * under a fixed application data folder. The constructor loads the file, and every SetSetting call
 * rewrites the whole file through Save. Save does nothing while FileHandler.IsDuringRegister is
 * true. Load and Save ignore read and write errors, so the in-memory list keeps working without a
 * file. GrantAccess gives the world SID write access to a file and ignores any failure.
 */
using CrossCOM.Utilities;
using Jalrobex.Cross.Utilities;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CrossCOM.FocusLynx
{
    public static class FileHandler
    {
        /// <summary>
        /// When true, InstancedSettings.Save and HubStorage.SaveInstances skip writing their files;
        /// no shown code sets it.
        /// </summary>
        public static bool IsDuringRegister { get; set; }

        /// <summary>
        /// Adds a Write allow rule for the world SID to the file's access list; any exception, such
        /// as a missing file or lacking permission, is swallowed.
        /// </summary>
        public static void GrantAccess(string filename)
        {
            try
            {
                //it's possible that this fails if the user can't access, just ignore it
                System.Security.AccessControl.FileSystemAccessRule rule =
                    new System.Security.AccessControl.FileSystemAccessRule(
                        new System.Security.Principal.SecurityIdentifier(
                            System.Security.Principal.WellKnownSidType.WorldSid, null),
                        System.Security.AccessControl.FileSystemRights.Write,
                        System.Security.AccessControl.AccessControlType.Allow
                    );

                // Reads the file's current access, owner, group and audit sections so the new rule
                // is merged with the entries already there.
                System.Security.AccessControl.FileSecurity fSecurity = new System.Security.AccessControl.FileSecurity(filename,
                    System.Security.AccessControl.AccessControlSections.Access
                    | System.Security.AccessControl.AccessControlSections.Owner
                    | System.Security.AccessControl.AccessControlSections.Group
                    | System.Security.AccessControl.AccessControlSections.Audit);
                fSecurity.AddAccessRule(rule);
                fSecurity.SetAccessRule(rule);
                System.IO.File.SetAccessControl(filename, fSecurity);
            }
            catch { }
        }
    }

    /// <summary>
    /// Key value pair for settings data.
    /// </summary>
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
        /// For example, instance 3 gives "Instance-3.xml".
        /// </summary>
        private string InstanceDataFileName
        { get { return "Instance-" + instanceId + ".xml"; } }

        /// <summary>
        /// The path ends with a slash because file names are appended to it by plain concatenation.
        /// </summary>
        private readonly string dataPath
            = SettingsPaths.ApplicationDataPath
            + "/Jalrobex/FocuserData/FocusLynxHub/";

        /// <summary>
        /// Starts empty, so an instance with no file or a failed load still has a usable list.
        /// </summary>
        private List<SettingsPair> SettingsData { get; set; } = new List<SettingsPair>();

        internal InstancedSettings(int instanceID)
        {
            instanceId = instanceID;
            Load();
        }

        private void Load()
        {
            // A missing or unreadable file throws and is ignored here, which leaves the empty list
            // in place.
            try { SettingsData = FileSerializer.DeSerializeObjectFromFile<List<SettingsPair>>(dataPath + InstanceDataFileName); }
            catch { }
        }

        private void Save()
        {
            try
            {
                // While IsDuringRegister is true, changes stay in memory only.
                if (FileHandler.IsDuringRegister == false)
                {
                    FileSerializer.SerializeObject(SettingsData, dataPath + InstanceDataFileName);
                }
            }
            catch { }
        }

        public void Clear()
        {
            SettingsData.Clear();
            // Unlike Load and Save, this call is not in a try block, so an IO error here reaches
            // the caller.
            File.Delete(Path.Combine(dataPath, InstanceDataFileName));
        }

        public void SetSetting(string key, string value)
        {
            // Every pair with this key is removed and the new pair is appended, so each key
            // appears at most once; setting "a" again moves it to the end.
            if (SettingsData.Any(o => o.Key == key))
            {
                SettingsData.RemoveAll(o => o.Key == key);
            }

            SettingsData.Add(new SettingsPair(key, value));
            Save();
        }

        public string GetSetting(string key)
        {
            if (SettingsData.Any(o => o.Key == key))
            {
                // Returns null when the key is absent, which looks the same to callers as a stored
                // null value.
                return SettingsData.First(o => o.Key == key).Value;
            }
            else
            {
                return null;
            }
        }
    }
}
