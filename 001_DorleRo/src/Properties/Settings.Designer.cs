namespace DorleRo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.3.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0.0.7")]
        public string Version {
            get {
                return ((string)(this["Version"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0.0.7\r\nUpdated to include maintenance\r\n\r\n1.0.0.5\r\nUpdate Time to 4 hours\r\nignore errors" +
            "\r\n\r\n1.0.0.4\r\nFixed SQL issue for old DB\r\nFixed Tax calculation\r\n\r\n1.0.0.3\r\nFixed SQL is" +
            "sue for multiple workstation\r\n\r\n1.0.0.2\r\nIgnore Web Exception and continue\r\n\r\n1.0.0.1\r" +
            "\nInitial Release")]
        public string changeLog {
            get {
                return ((string)(this["changeLog"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://sync.example/api/v1/salesReport/")]
        public string apiAddress {
            get {
                return ((string)(this["apiAddress"]));
            }
        }
    }
}
