namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class OptionsView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OptionsView() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources.OptionsView", typeof(OptionsView).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }


        public static string AdvancedTabTitle {
            get {
                return ResourceManager.GetString("AdvancedTabTitle", resourceCulture);
            }
        }
        
        public static string AdvancedTabTooltip {
            get {
                return ResourceManager.GetString("AdvancedTabTooltip", resourceCulture);
            }
        }
        
        public static string CloseCaption {
            get {
                return ResourceManager.GetString("CloseCaption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap CloseImage {
            get {
                object obj = ResourceManager.GetObject("CloseImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CloseTooltip {
            get {
                return ResourceManager.GetString("CloseTooltip", resourceCulture);
            }
        }
        
        public static string DragDropActionsTabTitle {
            get {
                return ResourceManager.GetString("DragDropActionsTabTitle", resourceCulture);
            }
        }
        
        public static string DragDropActionsTabTooltip {
            get {
                return ResourceManager.GetString("DragDropActionsTabTooltip", resourceCulture);
            }
        }
        
        public static string GeneralTabTitle {
            get {
                return ResourceManager.GetString("GeneralTabTitle", resourceCulture);
            }
        }
        
        public static string GeneralTabTooltip {
            get {
                return ResourceManager.GetString("GeneralTabTooltip", resourceCulture);
            }
        }
        
        public static string MapTabInformativeMessageText {
            get {
                return ResourceManager.GetString("MapTabInformativeMessageText", resourceCulture);
            }
        }
        
        public static string MapTabTitle {
            get {
                return ResourceManager.GetString("MapTabTitle", resourceCulture);
            }
        }
        
        public static string MapTabTooltip {
            get {
                return ResourceManager.GetString("MapTabTooltip", resourceCulture);
            }
        }
        
        public static string MeasurementOptionsTabTitle {
            get {
                return ResourceManager.GetString("MeasurementOptionsTabTitle", resourceCulture);
            }
        }
        
        public static string MeasurementOptionsTabTooltip {
            get {
                return ResourceManager.GetString("MeasurementOptionsTabTooltip", resourceCulture);
            }
        }
        
        public static string RoutingRulesTabTitle {
            get {
                return ResourceManager.GetString("RoutingRulesTabTitle", resourceCulture);
            }
        }
        
        public static string RoutingRulesTabTooltip {
            get {
                return ResourceManager.GetString("RoutingRulesTabTooltip", resourceCulture);
            }
        }
        
        public static string SaveCaption {
            get {
                return ResourceManager.GetString("SaveCaption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap SaveImage {
            get {
                object obj = ResourceManager.GetObject("SaveImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SaveTooltip {
            get {
                return ResourceManager.GetString("SaveTooltip", resourceCulture);
            }
        }

        public static string QUAVITEC_ErrorMessage {
            get {
                return ResourceManager.GetString("QUAVITEC_ErrorMessage", resourceCulture);
            }
        }
    }
}
