// The strongly-typed resource class of LiquidVolumeUnit.resx, written in the form ResGen gives it: the measurement extensions
// read these strings, and no generated copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LiquidVolumeUnit {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.LiquidVolumeUnit", typeof(LiquidVolumeUnit).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gal.
        /// </summary>
        internal static string Abbr_Gallons {
            get {
                return ResourceManager.GetString("Abbr_Gallons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gal (Imp).
        /// </summary>
        internal static string Abbr_ImperialGallons {
            get {
                return ResourceManager.GetString("Abbr_ImperialGallons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L.
        /// </summary>
        internal static string Abbr_Liters {
            get {
                return ResourceManager.GetString("Abbr_Liters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gallons.
        /// </summary>
        internal static string Gallons {
            get {
                return ResourceManager.GetString("Gallons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imperial gallons.
        /// </summary>
        internal static string ImperialGallons {
            get {
                return ResourceManager.GetString("ImperialGallons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liters.
        /// </summary>
        internal static string Liters {
            get {
                return ResourceManager.GetString("Liters", resourceCulture);
            }
        }
    }
}
