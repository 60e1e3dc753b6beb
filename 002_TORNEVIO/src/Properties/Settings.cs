/*
 * Holds three web service addresses as application-scoped settings, read through one shared
 * instance. Each property looks up its value by key in the ApplicationSettingsBase indexer. The
 * value comes from the configuration file when it is present there and from the
 * DefaultSettingValue attribute otherwise. Application scope leaves these settings read-only at
 * run time.
 */
namespace TORNEVIO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once when the type initializes and wrapped by Synchronized, so every caller of
        /// Default shares one instance whose setting access is synchronized.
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
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8088/LedServer/BllService.asmx")]
        public string Client_BllService_BllService {
            get {
                // The key string must match the property name exactly; a mismatch makes the
                // indexer throw SettingsPropertyNotFoundException.
                return ((string)(this["Client_BllService_BllService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8088/LedServer/SendService.asmx")]
        public string Client_SendService_SendService {
            get {
                // Read the same way as the BllService address, keyed by its own property name.
                return ((string)(this["Client_SendService_SendService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8088/LedServer/ConfigService.asmx")]
        public string Client_ConfigService_ConfigService {
            get {
                // Read the same way as the other two addresses, keyed by its own property name.
                return ((string)(this["Client_ConfigService_ConfigService"]));
            }
        }
    }
}
