namespace GoogleClean.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GoogleClean")]
        public string AppName {
            get {
                return ((string)(this["AppName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GoogleClean")]
        public string ApplicationTitle {
            get {
                return ((string)(this["ApplicationTitle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string AppVersion {
            get {
                return ((string)(this["AppVersion"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2014")]
        public string Year {
            get {
                return ((string)(this["Year"]));
            }
        }
        
        /// <summary>The maker's web API (update check); by default the stand-in server of stubs/StandIn.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8642/api/call")]
        public string ApiUrl {
            get {
                return ((string)(this["ApiUrl"]));
            }
        }
        
        /// <summary>The Street View request's text template.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8642/api/gc.streetview.tpl")]
        public string StreetviewTemplateUrl {
            get {
                return ((string)(this["StreetviewTemplateUrl"]));
            }
        }
        
        /// <summary>The Street View request's template for the PDF.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8642/api/gc.streetview.plain.tpl")]
        public string StreetviewPlainTemplateUrl {
            get {
                return ((string)(this["StreetviewPlainTemplateUrl"]));
            }
        }
        
        /// <summary>The map page on which the Street View request's building is marked.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8642/api/map/map2.php")]
        public string StreetviewMapUrl {
            get {
                return ((string)(this["StreetviewMapUrl"]));
            }
        }
        
        /// <summary>The shop page (English); the stand-in sells nothing.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8642/buy?lang=en")]
        public string BuyLink_en {
            get {
                return ((string)(this["BuyLink_en"]));
            }
        }
        
        /// <summary>The shop page (German); the stand-in sells nothing.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8642/buy?lang=de")]
        public string BuyLink_de {
            get {
                return ((string)(this["BuyLink_de"]));
            }
        }
    }
}
