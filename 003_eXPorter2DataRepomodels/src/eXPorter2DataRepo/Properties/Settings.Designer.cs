namespace eXPorter2DataRepo.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example\\sqlexpress;Initial Catalog=eXPorterTmp;Persist Security Info" +
            "=True;User ID=dbuser;Password=<password>")]
        public string eXPorter_14ConnectionString {
            get {
                return ((string)(this["eXPorter_14ConnectionString"]));
            }
        }

        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example\\sqlexpress;Initial Catalog=eXPorter_14;Integrated Security=" +
            "True")]
        public string eXPorter_14ConnectionString1 {
            get {
                return ((string)(this["eXPorter_14ConnectionString1"]));
            }
        }
        
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example\\sqlexpress;Initial Catalog=eXPorter1.4;Integrated Security=" +
            "True")]
        public string eXPorter1_4ConnectionString {
            get {
                return ((string)(this["eXPorter1_4ConnectionString"]));
            }
        }
    }
}
