namespace DoSQL.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point Position {
            get {
                return ((global::System.Drawing.Point)(this["Position"]));
            }
            set {
                this["Position"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("800, 600")]
        public global::System.Drawing.Size Taille {
            get {
                return ((global::System.Drawing.Size)(this["Taille"]));
            }
            set {
                this["Taille"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string>Provider=MSDAORA;Data Source=bdtest1;User ID=scott;Password=YOUR_PASSWORD</string>
  <string>Provider=IBMDADB2;Data Source=SAMPLEDB;User ID=db2admin;Password=YOUR_PASSWORD;Persist Security Info=True</string>
  <string>Provider=SQLOLEDB.1;Data Source=dbserver.example;User ID=scott;Password=YOUR_PASSWORD;Persist Security Info=True;Initial Catalog=SampleCatalog</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection Connexions {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Connexions"]));
            }
            set {
                this["Connexions"] = value;
            }
        }
    }
}
