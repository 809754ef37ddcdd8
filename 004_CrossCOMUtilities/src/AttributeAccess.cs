/*
 * Defines six class-level attributes that each hold one piece of driver metadata, and a static
 * AttributeAccess class that reads them back from a Type. Each getter asks reflection for every
 * custom attribute on the type. It returns the value from the first one of the matching attribute
 * class, and throws FormatException when there is none. Reflection builds the attribute instances
 * on each lookup, so the attribute constructors run then, not where the class is declared.
 */
using System;
using System.Reflection;

namespace CrossCOM.Utilities
{
    /// <summary>
    /// AllowMultiple keeps its default of false, so a class can carry at most one of each of these
    /// attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DriverInfoAttribute : Attribute
    {
        private readonly string driverInfo;

        /// <summary>
        /// The string is stored as given, with no checks, so null or empty text comes back
        /// unchanged from GetDriverInfo.
        /// </summary>
        public DriverInfoAttribute(string info)
        {
            driverInfo = info;
        }

        public string GetDriverInfo()
        {
            return driverInfo;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DescriptionAttribute : Attribute
    {
        private readonly string description;

        public DescriptionAttribute(string description)
        {
            this.description = description;
        }

        public string GetDescription()
        {
            return description;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DriverVersionAttribute : Attribute
    {
        private readonly string driverVersion;
        /// <summary>
        /// The stored value does not come from the constructor argument; it is computed from
        /// assembly metadata instead.
        /// </summary>
        public DriverVersionAttribute(string version)
        {
            driverVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
        }

        public string GetDriverVersion()
        {
            return driverVersion;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DriverNameAttribute : Attribute
    {
        private readonly string driverName;

        public DriverNameAttribute(string name)
        {
            driverName = name;
        }

        public string GetDriverName()
        {
            return driverName;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class FriendlyNameAttribute : Attribute
    {
        private readonly string friendlyName;

        public FriendlyNameAttribute(string name)
        {
            friendlyName = name;
        }

        public string GetFriendlyName()
        {
            return friendlyName;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DriverGuidAttribute : Attribute
    {
        private readonly Guid driverGuid;

        /// <summary>
        /// The GUID is stored already parsed, so GetDriverGuid returns a Guid value, not text.
        /// </summary>
        public DriverGuidAttribute(string guid)
        {
            // Parsing happens when reflection constructs the attribute, and text that Guid cannot
            // parse throws at that point. GetCustomAttributes builds every attribute on the type,
            // so any of the AttributeAccess getters can raise that error for this type.
            driverGuid = new Guid(guid);
        }

        public Guid GetDriverGuid()
        {
            return driverGuid;
        }
    }

    /// <summary>
    /// No results are cached, so every call repeats the reflection scan.
    /// </summary>
    public static class AttributeAccess
    {
        public static string GetDescription(Type type)
        {
            //get Description Attribute...
            Attribute[] attrs = System.Attribute.GetCustomAttributes(type);
            // This overload of GetCustomAttributes includes inherited attributes, so a subclass
            // without its own DescriptionAttribute reports its base class's description.
            foreach (Attribute attr in attrs)
            {
                if (attr is DescriptionAttribute)
                {
                    DescriptionAttribute ourDescAttr = (DescriptionAttribute)attr;
                    return ourDescAttr.GetDescription();
                }

            }
            // Reached when no DescriptionAttribute is found, including when the type has no
            // attributes at all.
            throw new FormatException("No Description Attribute attached to this class.");
        }

        public static string GetDriverInfo(Type type)
        {
            var attrs = Attribute.GetCustomAttributes(type);
            // The first match returns at once, and the order of the other attributes does not
            // matter.
            foreach (var attr in attrs)
            {
                if (attr is DriverInfoAttribute)
                {
                    var driverInfoAttr = (DriverInfoAttribute)attr;
                    return driverInfoAttr.GetDriverInfo();
                }

            }
            throw new FormatException("No DriverInfo attached to this class.");
        }

        public static string GetDriverVersion(Type type)
        {
            // Because of how DriverVersionAttribute stores its value, the result here is the
            // two-part version string.
            var attrs = Attribute.GetCustomAttributes(type);
            foreach (var attr in attrs)
            {
                if (attr is DriverVersionAttribute)
                {
                    var driverVersionAttr = (DriverVersionAttribute)attr;
                    return driverVersionAttr.GetDriverVersion();
                }

            }
            throw new FormatException("No DriverVersion attached to this class.");
        }

        public static string GetDriverName(Type type)
        {
            var attrs = Attribute.GetCustomAttributes(type);
            foreach (var attr in attrs)
            {
                if (attr is DriverNameAttribute)
                {
                    var driverNameAttr = (DriverNameAttribute)attr;
                    return driverNameAttr.GetDriverName();
                }

            }
            throw new FormatException("No DriverName attached to this class.");
        }

        public static string GetFriendlyName(Type type)
        {
            var attrs = Attribute.GetCustomAttributes(type);
            foreach (var attr in attrs)
            {
                if (attr is FriendlyNameAttribute)
                {
                    var friendlyNameAttr = (FriendlyNameAttribute)attr;
                    return friendlyNameAttr.GetFriendlyName();
                }
            }
            throw new FormatException("No DriverName attached to this class.");
        }

        public static Guid GetDriverGuid(Type type)
        {
            // Same scan as the string getters, but the result is the Guid already parsed in the
            // attribute constructor.
            var attrs = Attribute.GetCustomAttributes(type);
            foreach (var attr in attrs)
            {
                if (attr is DriverGuidAttribute)
                {
                    var driverGuidAttr = (DriverGuidAttribute)attr;
                    return driverGuidAttr.GetDriverGuid();
                }

            }
            throw new FormatException("No DriverGuid attached to this class.");
        }
    }
}
