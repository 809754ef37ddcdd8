// Stand-in for the ASCOM Platform's ASCOM.Utilities.Profile and KeyValuePair: the driver profile,
// kept as a real store in one XML file (<common application data>/ASCOM/Profile.xml; under Mono
// /usr/share/ASCOM/Profile.xml), with only the members the project calls.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ASCOM.Utilities
{
    public class KeyValuePair
    {
        public KeyValuePair() { }
        public KeyValuePair(string key, string value) { Key = key; Value = value; }
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class Profile : IDisposable
    {
        public static readonly string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ASCOM", "Profile.xml");
        static readonly object fileLock = new object();

        /// <summary>The device type whose drivers the calls address ("Focuser", ...).</summary>
        public string DeviceType { get; set; } = "Telescope";

        public string GetValue(string DriverID, string Name) => GetValue(DriverID, Name, "", "");

        /// <summary>Returns DefaultValue when the driver, subkey or value is absent.</summary>
        public string GetValue(string DriverID, string Name, string SubKey, string DefaultValue)
        {
            var value = Key(Load(), DriverID, SubKey, false)?.Elements("Value").FirstOrDefault(v => (string)v.Attribute("Name") == Name);
            return value?.Value ?? DefaultValue;
        }

        public void WriteValue(string DriverID, string Name, string Value) => Change(DriverID, "", key =>
        {
            key.Elements("Value").Where(v => (string)v.Attribute("Name") == Name).Remove();
            key.Add(new XElement("Value", new XAttribute("Name", Name), Value));
        });

        public void DeleteValue(string DriverID, string Name) => Change(DriverID, "", key =>
            key.Elements("Value").Where(v => (string)v.Attribute("Name") == Name).Remove());

        /// <summary>Creates the driver's key and sets its description (the key's unnamed value).</summary>
        public void Register(string DriverID, string DescriptiveName) => WriteValue(DriverID, "", DescriptiveName);

        public void Unregister(string DriverID)
        {
            lock (fileLock)
            {
                var doc = Load();
                Key(doc, DriverID, "", false)?.Remove();
                Save(doc);
            }
        }

        public bool IsRegistered(string DriverID) => Key(Load(), DriverID, "", false) != null;

        /// <summary>The registered drivers of a device type: Key the ProgID, Value the description.</summary>
        public ArrayList RegisteredDevices(string DeviceType)
        {
            var devices = Load().Root.Elements("Devices").FirstOrDefault(d => (string)d.Attribute("Type") == DeviceType);
            return new ArrayList((devices?.Elements("Driver") ?? Enumerable.Empty<XElement>())
                .Select(d => new KeyValuePair((string)d.Attribute("ID"), d.Elements("Value").FirstOrDefault(v => (string)v.Attribute("Name") == "")?.Value ?? "")).ToList());
        }

        /// <summary>
        /// Nothing is held open, so this does nothing, while the platform's Profile releases its
        /// registry access here.
        /// </summary>
        public void Dispose() { }

        void Change(string driverID, string subKey, Action<XElement> change)
        {
            lock (fileLock)
            {
                var doc = Load();
                change(Key(doc, driverID, subKey, true));
                Save(doc);
            }
        }

        XElement Key(XDocument doc, string driverID, string subKey, bool create)
        {
            XElement Child(XElement parent, string name, string attribute, string value)
            {
                var child = parent?.Elements(name).FirstOrDefault(e => (string)e.Attribute(attribute) == value);
                if (child == null && create) parent.Add(child = new XElement(name, new XAttribute(attribute, value)));
                return child;
            }
            var key = Child(Child(doc.Root, "Devices", "Type", DeviceType), "Driver", "ID", driverID);
            return string.IsNullOrEmpty(subKey) ? key : Child(key, "Key", "Name", subKey);
        }

        /// <summary>
        /// The platform reads the registry, but here each call reloads the whole file, retrying 20
        /// times 50 ms apart (about 1 s) before the error escapes; a missing file reads as an empty
        /// profile.
        /// </summary>
        static XDocument Load()
        {
            lock (fileLock)
            {
                for (int attempt = 0; ; attempt++)
                {
                    try { return File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("Profile")); }
                    // another process may be replacing the file right now
                    catch (Exception) when (attempt < 20) { System.Threading.Thread.Sleep(50); }
                }
            }
        }

        static void Save(XDocument doc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            var temp = FilePath + "." + System.Diagnostics.Process.GetCurrentProcess().Id + ".tmp";
            doc.Save(temp);
            if (File.Exists(FilePath)) File.Replace(temp, FilePath, null);
            else File.Move(temp, FilePath);
        }
    }
}
