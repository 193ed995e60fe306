namespace ZentaNia.Properties {
    
    /// <summary>
    /// The program's user settings, kept per user by ApplicationSettingsBase (defaults in app.config).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>Name of the UI culture chosen in the options; empty for the system's.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Culture {
            get {
                return ((string)(this["Culture"]));
            }
            set {
                this["Culture"] = value;
            }
        }
        
        /// <summary>The licence information PPLApp writes and reads.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string local {
            get {
                return ((string)(this["local"]));
            }
            set {
                this["local"] = value;
            }
        }
        
        /// <summary>The storage folder; empty for the default one under the application data.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StoragePath {
            get {
                return ((string)(this["StoragePath"]));
            }
            set {
                this["StoragePath"] = value;
            }
        }
        
        /// <summary>Name of the import provider of the last new project.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastProvider {
            get {
                return ((string)(this["LastProvider"]));
            }
            set {
                this["LastProvider"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsRangeLinkedToAmount {
            get {
                return ((bool)(this["IsRangeLinkedToAmount"]));
            }
            set {
                this["IsRangeLinkedToAmount"] = value;
            }
        }
        
        /// <summary>The last sources of the import of many projects, as XML (ProjectsSource).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProjectsSource {
            get {
                return ((string)(this["ProjectsSource"]));
            }
            set {
                this["ProjectsSource"] = value;
            }
        }
        
        /// <summary>The storages used before, as XML (PPStorageHistories).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StorageHistories {
            get {
                return ((string)(this["StorageHistories"]));
            }
            set {
                this["StorageHistories"] = value;
            }
        }
        
        /// <summary>The options window's last tab.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OptionsTabItem {
            get {
                return ((int)(this["OptionsTabItem"]));
            }
            set {
                this["OptionsTabItem"] = value;
            }
        }
    }
}
