namespace XML_File_Validator {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("urn:ProjectID30.xsd")]
        public string ProjectIdSchemaTargetNamspace {
            get {
                return ((string)(this["ProjectIdSchemaTargetNamspace"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("urn:Manifest30.xsd")]
        public string ManifestSchemaTargetNamspace {
            get {
                return ((string)(this["ManifestSchemaTargetNamspace"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("urn:Signature30.xsd")]
        public string SignatorySchemaTargetNamspace {
            get {
                return ((string)(this["SignatorySchemaTargetNamspace"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ProjectID30.xsd")]
        public string ProjectIdSchemaName {
            get {
                return ((string)(this["ProjectIdSchemaName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Manifest30.xsd")]
        public string ManifestSchemaName {
            get {
                return ((string)(this["ManifestSchemaName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Signature30.xsd")]
        public string SignatorySchemaName {
            get {
                return ((string)(this["SignatorySchemaName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.landxml.org/schema/LandXML-1.2")]
        public string LandXMLSchemaTargetNamespace {
            get {
                return ((string)(this["LandXMLSchemaTargetNamespace"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LandXML-1.2.xsd")]
        public string LandXMLSchemaName {
            get {
                return ((string)(this["LandXMLSchemaName"]));
            }
        }
    }
}
