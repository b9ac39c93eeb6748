// The strongly-typed resource class of FuelEconomyUnit.resx: the measurement extensions read these strings, and no generated
// copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static class FuelEconomyUnit {
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.FuelEconomyUnit", typeof(FuelEconomyUnit).Assembly);

        /// <summary>
        ///   Looks up a localized string similar to mpg (Imp).
        /// </summary>
        internal static string Abbr_ImperialMilesPerGallon => ResourceManager.GetString("Abbr_ImperialMilesPerGallon");

        /// <summary>
        ///   Looks up a localized string similar to L/100 km.
        /// </summary>
        internal static string Abbr_LitersPerHundredKilometers => ResourceManager.GetString("Abbr_LitersPerHundredKilometers");

        /// <summary>
        ///   Looks up a localized string similar to mpg.
        /// </summary>
        internal static string Abbr_MilesPerGallon => ResourceManager.GetString("Abbr_MilesPerGallon");

        /// <summary>
        ///   Looks up a localized string similar to Imperial miles per gallon.
        /// </summary>
        internal static string ImperialMilesPerGallon => ResourceManager.GetString("ImperialMilesPerGallon");

        /// <summary>
        ///   Looks up a localized string similar to Liters per 100 kilometers.
        /// </summary>
        internal static string LitersPerHundredKilometers => ResourceManager.GetString("LitersPerHundredKilometers");

        /// <summary>
        ///   Looks up a localized string similar to Miles per gallon.
        /// </summary>
        internal static string MilesPerGallon => ResourceManager.GetString("MilesPerGallon");
    }
}
