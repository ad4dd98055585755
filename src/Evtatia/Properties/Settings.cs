/*
 * Holds two user-scoped string settings, a web service address and a page address, and shares one
 * instance through Default. Each property reads and writes the base class's value store under a
 * key equal to its own name, so the key string must keep matching the property name.
 */
namespace Evtatia.Properties {
    
    
    /// <summary>
    /// Die Adressen des Kundencenters: der Webservice, den <see cref="Evtatia.EvtatiaService.KundenService" /> aufruft,
    /// und die Seite, die der Browser mit dem Kunden öffnet. Vorgabe sind die Server von Evtatia; zum Testen zeigt man
    /// sie auf einen Dienst auf diesem Rechner.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that concurrent access through Default goes through
        /// the base class's lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// WebServiceUrl marks this as the address a generated web service proxy takes; being
        /// user-scoped, a changed value is kept per user once saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ws.evtatia-server.de/usercenter/userkunden.asmx")]
        public string Evtatia_EvtatiaService_KundenService {
            get {
                // Until a user value is saved, this returns the default from the attribute.
                return ((string)(this["Evtatia_EvtatiaService_KundenService"]));
            }
            set {
                this["Evtatia_EvtatiaService_KundenService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.evtatia-server.de/dotnet2/akquisecenter/default.aspx")]
        public string Evtatia_AkquiseCenter {
            get {
                return ((string)(this["Evtatia_AkquiseCenter"]));
            }
            set {
                this["Evtatia_AkquiseCenter"] = value;
            }
        }
    }
}
