// The strongly-typed resource class of LiquidVolumeUnit.resx: the measurement extensions read these strings, and no generated
// copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static class LiquidVolumeUnit {
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.LiquidVolumeUnit", typeof(LiquidVolumeUnit).Assembly);

        /// <summary>
        ///   Looks up a localized string similar to gal.
        /// </summary>
        internal static string Abbr_Gallons => ResourceManager.GetString("Abbr_Gallons");

        /// <summary>
        ///   Looks up a localized string similar to gal (Imp).
        /// </summary>
        internal static string Abbr_ImperialGallons => ResourceManager.GetString("Abbr_ImperialGallons");

        /// <summary>
        ///   Looks up a localized string similar to L.
        /// </summary>
        internal static string Abbr_Liters => ResourceManager.GetString("Abbr_Liters");

        /// <summary>
        ///   Looks up a localized string similar to Gallons.
        /// </summary>
        internal static string Gallons => ResourceManager.GetString("Gallons");

        /// <summary>
        ///   Looks up a localized string similar to Imperial gallons.
        /// </summary>
        internal static string ImperialGallons => ResourceManager.GetString("ImperialGallons");

        /// <summary>
        ///   Looks up a localized string similar to Liters.
        /// </summary>
        internal static string Liters => ResourceManager.GetString("Liters");
    }
}
