// The strongly-typed resource class of FuelEconomyUnit.resx, written in the form ResGen gives it: the measurement extensions
// read these strings, and no generated copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FuelEconomyUnit {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.FuelEconomyUnit", typeof(FuelEconomyUnit).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mpg (Imp).
        /// </summary>
        internal static string Abbr_ImperialMilesPerGallon {
            get {
                return ResourceManager.GetString("Abbr_ImperialMilesPerGallon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L/100 km.
        /// </summary>
        internal static string Abbr_LitersPerHundredKilometers {
            get {
                return ResourceManager.GetString("Abbr_LitersPerHundredKilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mpg.
        /// </summary>
        internal static string Abbr_MilesPerGallon {
            get {
                return ResourceManager.GetString("Abbr_MilesPerGallon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imperial miles per gallon.
        /// </summary>
        internal static string ImperialMilesPerGallon {
            get {
                return ResourceManager.GetString("ImperialMilesPerGallon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liters per 100 kilometers.
        /// </summary>
        internal static string LitersPerHundredKilometers {
            get {
                return ResourceManager.GetString("LitersPerHundredKilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miles per gallon.
        /// </summary>
        internal static string MilesPerGallon {
            get {
                return ResourceManager.GetString("MilesPerGallon", resourceCulture);
            }
        }
    }
}
