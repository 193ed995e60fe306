/*
 * Designer-generated application settings that expose one shared synchronized instance and a
 * single read-only application-scoped string with the SOAP service URL.
 */
namespace JiraImport.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// ApplicationSettingsBase.Synchronized wraps the instance for access from multiple
        /// threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://192.168.0.2:8080/rpc/soap/jirasoapservice-v2")]
        public string JiraImport_JiraRPC_JiraSoapServiceService {
            get {
                return ((string)(this["JiraImport_JiraRPC_JiraSoapServiceService"]));
            }
        }
    }
}
