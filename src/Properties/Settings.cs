namespace CDGEditor.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)Synchronized(new Settings()));

        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue(@"C:\LANRAVEL Graphics Editor\Logos")]
        public string logopath
        {
            get
            {
                return (string)this["logopath"];
            }
            set
            {
                this["logopath"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue(@"C:\")]
        public string filepath
        {
            get
            {
                return (string)this["filepath"];
            }
            set
            {
                this["filepath"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("50"), DebuggerNonUserCode]
        public int pixmatch
        {
            get
            {
                return (int)this["pixmatch"];
            }
            set
            {
                this["pixmatch"] = value;
            }
        }

        [DefaultSettingValue("50"), UserScopedSetting, DebuggerNonUserCode]
        public int blockmatch
        {
            get
            {
                return (int)this["blockmatch"];
            }
            set
            {
                this["blockmatch"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool cdgcheck
        {
            get
            {
                return (bool)this["cdgcheck"];
            }
            set
            {
                this["cdgcheck"] = value;
            }
        }

        [DefaultSettingValue("True"), UserScopedSetting, DebuggerNonUserCode]
        public bool mcgcheck
        {
            get
            {
                return (bool)this["mcgcheck"];
            }
            set
            {
                this["mcgcheck"] = value;
            }
        }

        [DefaultSettingValue("True"), DebuggerNonUserCode, UserScopedSetting]
        public bool ncgcheck
        {
            get
            {
                return (bool)this["ncgcheck"];
            }
            set
            {
                this["ncgcheck"] = value;
            }
        }

        [DefaultSettingValue("True"), UserScopedSetting, DebuggerNonUserCode]
        public bool zipcheck
        {
            get
            {
                return (bool)this["zipcheck"];
            }
            set
            {
                this["zipcheck"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("True")]
        public bool searchallsubdircheck
        {
            get
            {
                return (bool)this["searchallsubdircheck"];
            }
            set
            {
                this["searchallsubdircheck"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("False"), DebuggerNonUserCode]
        public bool autosaveoncheck
        {
            get
            {
                return (bool)this["autosaveoncheck"];
            }
            set
            {
                this["autosaveoncheck"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool autofilltitlecheck
        {
            get
            {
                return (bool)this["autofilltitlecheck"];
            }
            set
            {
                this["autofilltitlecheck"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("*Company Name*"), DebuggerNonUserCode]
        public string createlogoname
        {
            get
            {
                return (string)this["createlogoname"];
            }
            set
            {
                this["createlogoname"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("*Telephone Number*"), DebuggerNonUserCode]
        public string createlogophone
        {
            get
            {
                return (string)this["createlogophone"];
            }
            set
            {
                this["createlogophone"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("*Website*"), DebuggerNonUserCode]
        public string createlogoweb
        {
            get
            {
                return (string)this["createlogoweb"];
            }
            set
            {
                this["createlogoweb"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("(Album)-(Track)-(Artist)-(Title)")]
        public string autonameformat
        {
            get
            {
                return (string)this["autonameformat"];
            }
            set
            {
                this["autonameformat"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("False"), UserScopedSetting]
        public bool fromtextfilecheck
        {
            get
            {
                return (bool)this["fromtextfilecheck"];
            }
            set
            {
                this["fromtextfilecheck"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue(@"C:\"), DebuggerNonUserCode]
        public string autonametextpath
        {
            get
            {
                return (string)this["autonametextpath"];
            }
            set
            {
                this["autonametextpath"] = value;
            }
        }

        [DebuggerNonUserCode, UserScopedSetting, DefaultSettingValue("-")]
        public char namedelimiter
        {
            get
            {
                return (char)this["namedelimiter"];
            }
            set
            {
                this["namedelimiter"] = value;
            }
        }
    }
}
