namespace FocusLynx_Commander.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings store writes an empty value for a setting still at its default, and the
        /// offset and preset lists are changed in place (Add, RemoveAt), which it does not count as
        /// set; so every value is set again here before saving.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }
    }
}
