namespace FocusLynx_Commander.Properties
{
    /// <summary>
    /// The Commander's user settings: view options, window size, display units and the focus
    /// offset and preset lists of both focusers.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired
        {
            get { return ((bool)(this["UpgradeRequired"])); }
            set { this["UpgradeRequired"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayPositionAndTemperature
        {
            get { return ((bool)(this["DisplayPositionAndTemperature"])); }
            set { this["DisplayPositionAndTemperature"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayRelativeFocusAdjust
        {
            get { return ((bool)(this["DisplayRelativeFocusAdjust"])); }
            set { this["DisplayRelativeFocusAdjust"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayTempComp
        {
            get { return ((bool)(this["DisplayTempComp"])); }
            set { this["DisplayTempComp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayAbsoluteFocusAdjust
        {
            get { return ((bool)(this["DisplayAbsoluteFocusAdjust"])); }
            set { this["DisplayAbsoluteFocusAdjust"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayRelativeFocusOffsets
        {
            get { return ((bool)(this["DisplayRelativeFocusOffsets"])); }
            set { this["DisplayRelativeFocusOffsets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayAbsoluteFocusPresets
        {
            get { return ((bool)(this["DisplayAbsoluteFocusPresets"])); }
            set { this["DisplayAbsoluteFocusPresets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplaySyncHomeBtn
        {
            get { return ((bool)(this["DisplaySyncHomeBtn"])); }
            set { this["DisplaySyncHomeBtn"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowFocuser1
        {
            get { return ((bool)(this["ShowFocuser1"])); }
            set { this["ShowFocuser1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowFocuser2
        {
            get { return ((bool)(this["ShowFocuser2"])); }
            set { this["ShowFocuser2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysOnTop
        {
            get { return ((bool)(this["AlwaysOnTop"])); }
            set { this["AlwaysOnTop"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NightMode
        {
            get { return ((bool)(this["NightMode"])); }
            set { this["NightMode"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FormHeight
        {
            get { return ((int)(this["FormHeight"])); }
            set { this["FormHeight"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FormWidth
        {
            get { return ((int)(this["FormWidth"])); }
            set { this["FormWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Steps")]
        public string PosDisplayUnits
        {
            get { return ((string)(this["PosDisplayUnits"])); }
            set { this["PosDisplayUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C")]
        public string TempDisplayUnits
        {
            get { return ((string)(this["TempDisplayUnits"])); }
            set { this["TempDisplayUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection F1FocusOffsets
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["F1FocusOffsets"])); }
            set { this["F1FocusOffsets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection F1FocusPresets
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["F1FocusPresets"])); }
            set { this["F1FocusPresets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection F2FocusOffsets
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["F2FocusOffsets"])); }
            set { this["F2FocusOffsets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection F2FocusPresets
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["F2FocusPresets"])); }
            set { this["F2FocusPresets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8000/")]
        public string UpdateServiceAddress
        {
            get { return ((string)(this["UpdateServiceAddress"])); }
            set { this["UpdateServiceAddress"] = value; }
        }
    }
}
