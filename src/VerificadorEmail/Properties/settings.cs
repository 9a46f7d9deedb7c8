/*
 * Holds the program's user-scoped settings as typed properties over ApplicationSettingsBase,
 * reached through the single shared instance in Default. Each property reads and writes the base
 * class's string-keyed store and casts the stored object to its declared type. Until a value is
 * assigned, the store supplies the attribute's default string, converted to that type. Assignments
 * change only the in-memory values; keeping them for the user needs a Save call on the same
 * instance.
 */
namespace VerificadorEmail.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once, when the class is first used. Synchronized wraps the instance so that
        /// access to its values from several threads is serialized. Every caller of Default shares
        /// this one object, so a value set through it is seen by all.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Returns the same wrapped instance each time; no new Settings object is made per call.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// UserScoped marks the value as per-user and writable. The default "False" is parsed to
        /// the bool false when no stored value exists.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool temVodka {
            get {
                // The indexer key must match the property name exactly; a different key, or a
                // stored value of another type, makes the cast fail at run time.
                return ((bool)(this["temVodka"]));
            }
            set {
                // Boxes the value into the store under the same key; the change stays in memory
                // until Save.
                this["temVodka"] = value;
            }
        }
        
        /// <summary>
        /// Starts at 0 from the default attribute; because this is an int, the cast below unboxes
        /// the stored value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int qtdTestes {
            get {
                return ((int)(this["qtdTestes"]));
            }
            set {
                this["qtdTestes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string filtros {
            get {
                return ((string)(this["filtros"]));
            }
            set {
                this["filtros"] = value;
            }
        }
        
        /// <summary>
        /// With the default "10", reading TimeOut before any assignment yields 10. After TimeOut =
        /// 30 it yields 30 until the store is reloaded or reset.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int TimeOut {
            get {
                return ((int)(this["TimeOut"]));
            }
            set {
                this["TimeOut"] = value;
            }
        }
        
        /// <summary>
        /// Same default of 10 as TimeOut, but stored under its own key, so changing one never
        /// changes the other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int Tentativas {
            get {
                return ((int)(this["Tentativas"]));
            }
            set {
                this["Tentativas"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IgnorarEContinuar {
            get {
                return ((bool)(this["IgnorarEContinuar"]));
            }
            set {
                this["IgnorarEContinuar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DesistirApos {
            get {
                return ((bool)(this["DesistirApos"]));
            }
            set {
                this["DesistirApos"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to 5. Nothing here bounds the value, so 0 or a negative number is stored as
        /// given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int qtdThreads {
            get {
                return ((int)(this["qtdThreads"]));
            }
            set {
                this["qtdThreads"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsarWebService {
            get {
                return ((bool)(this["UsarWebService"]));
            }
            set {
                this["UsarWebService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConexoesSimultaneas {
            get {
                return ((bool)(this["ConexoesSimultaneas"]));
            }
            set {
                this["ConexoesSimultaneas"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UsarMeuPropioWebService {
            get {
                return ((bool)(this["UsarMeuPropioWebService"]));
            }
            set {
                this["UsarMeuPropioWebService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.myserver.com/checker.php")]
        public string MeuWebService {
            get {
                // Cast to string; the default comes from the attribute text, and nothing checks
                // that it is a valid address.
                return ((string)(this["MeuWebService"]));
            }
            set {
                this["MeuWebService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("contato@vendor.example")]
        public string EmailFrom {
            get {
                return ((string)(this["EmailFrom"]));
            }
            set {
                this["EmailFrom"] = value;
            }
        }
    }
}
