namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BusinessUnitExternalDataFeedEditView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BusinessUnitExternalDataFeedEditView() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources.BusinessUnitExte" +
                            "rnalDataFeedEditView", typeof(BusinessUnitExternalDataFeedEditView).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DataFeedMessageContentTypeCaption {
            get {
                return ResourceManager.GetString("DataFeedMessageContentTypeCaption", resourceCulture);
            }
        }
        
        internal static string DataFeedUrlCaption {
            get {
                return ResourceManager.GetString("DataFeedUrlCaption", resourceCulture);
            }
        }
        
        internal static string EnableDataFeedAuthorizationCaption {
            get {
                return ResourceManager.GetString("EnableDataFeedAuthorizationCaption", resourceCulture);
            }
        }
        
        internal static string EnableDataFeedCheckBoxCaption {
            get {
                return ResourceManager.GetString("EnableDataFeedCheckBoxCaption", resourceCulture);
            }
        }
        
        internal static string PasswordCaption {
            get {
                return ResourceManager.GetString("PasswordCaption", resourceCulture);
            }
        }
        
        internal static string RetypePasswordCaption {
            get {
                return ResourceManager.GetString("RetypePasswordCaption", resourceCulture);
            }
        }
        
        internal static string UsernameCaption {
            get {
                return ResourceManager.GetString("UsernameCaption", resourceCulture);
            }
        }
    }
}
