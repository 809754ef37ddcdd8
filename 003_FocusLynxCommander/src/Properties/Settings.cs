namespace FocusLynx_Commander.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// The offset and preset lists are changed in place (Add, RemoveAt). .NET counts a list
        /// that was read as changed; Mono's settings store writes only values that were set, so
        /// the lists are set again here before saving.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues)
                if (value.Property.PropertyType == typeof(global::System.Collections.Specialized.StringCollection))
                    value.PropertyValue = value.PropertyValue;
            base.Save();
        }
    }
}
