// The strongly-typed resource class of DistanceUnit.resx, written in the form ResGen gives it: the measurement extensions
// read these strings, and no generated copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DistanceUnit {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.DistanceUnit", typeof(DistanceUnit).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to km.
        /// </summary>
        internal static string DistanceUnit_Abbr_Kilometers {
            get {
                return ResourceManager.GetString("DistanceUnit_Abbr_Kilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mi.
        /// </summary>
        internal static string DistanceUnit_Abbr_Miles {
            get {
                return ResourceManager.GetString("DistanceUnit_Abbr_Miles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kilometers.
        /// </summary>
        internal static string DistanceUnit_Kilometers {
            get {
                return ResourceManager.GetString("DistanceUnit_Kilometers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miles.
        /// </summary>
        internal static string DistanceUnit_Miles {
            get {
                return ResourceManager.GetString("DistanceUnit_Miles", resourceCulture);
            }
        }
    }
}
