//------------------------------------------------------------------------------
// The user settings of the console, in the form the SettingsSingleFileGenerator writes. They are
// stored per user (userSettings/FenlaVio.Properties.Settings, which BranoMex.Client.ProxyParameters
// also reads and writes for Servers and CurrentServer); Save() writes them back.
//------------------------------------------------------------------------------

namespace FenlaVio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost;")]
        public string Servers {
            get {
                return ((string)(this["Servers"]));
            }
            set {
                this["Servers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string CurrentServer {
            get {
                return ((string)(this["CurrentServer"]));
            }
            set {
                this["CurrentServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PackageDirectory {
            get {
                return ((string)(this["PackageDirectory"]));
            }
            set {
                this["PackageDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsLightPackageActive {
            get {
                return ((bool)(this["IsLightPackageActive"]));
            }
            set {
                this["IsLightPackageActive"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PackageReadyDoNotShow {
            get {
                return ((bool)(this["PackageReadyDoNotShow"]));
            }
            set {
                this["PackageReadyDoNotShow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VersonUpdatedDoNotShow {
            get {
                return ((bool)(this["VersonUpdatedDoNotShow"]));
            }
            set {
                this["VersonUpdatedDoNotShow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomScanSettingsDirectory {
            get {
                return ((string)(this["CustomScanSettingsDirectory"]));
            }
            set {
                this["CustomScanSettingsDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AddCustomScanDirectory {
            get {
                return ((string)(this["AddCustomScanDirectory"]));
            }
            set {
                this["AddCustomScanDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("64, 64, 64")]
        public global::System.Drawing.Color ForeColor {
            get {
                return ((global::System.Drawing.Color)(this["ForeColor"]));
            }
            set {
                this["ForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3, 133, 198")]
        public global::System.Drawing.Color BlueBorderColor {
            get {
                return ((global::System.Drawing.Color)(this["BlueBorderColor"]));
            }
            set {
                this["BlueBorderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("107, 107, 107")]
        public global::System.Drawing.Color DisabledInversedButtonForeColor {
            get {
                return ((global::System.Drawing.Color)(this["DisabledInversedButtonForeColor"]));
            }
            set {
                this["DisabledInversedButtonForeColor"] = value;
            }
        }
    }
}
