#pragma warning disable 1591

namespace torneTec.SystemDesk.Components.IdeAdapter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection IdeConfigList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["IdeConfigList"]));
            }
            set {
                this["IdeConfigList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection MATLABConfigurationList {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["MATLABConfigurationList"]));
            }
            set {
                this["MATLABConfigurationList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$s")]
        public string SystemWorkingDirectoryTemplate {
            get {
                return ((string)(this["SystemWorkingDirectoryTemplate"]));
            }
            set {
                this["SystemWorkingDirectoryTemplate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$c")]
        public string EcuConfigurationWorkingDirectoryTemplate {
            get {
                return ((string)(this["EcuConfigurationWorkingDirectoryTemplate"]));
            }
            set {
                this["EcuConfigurationWorkingDirectoryTemplate"] = value;
            }
        }
    }
}
