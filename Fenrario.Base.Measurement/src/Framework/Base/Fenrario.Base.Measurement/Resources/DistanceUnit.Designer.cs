// The strongly-typed resource class of DistanceUnit.resx: the measurement extensions read these strings, and no generated
// copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static class DistanceUnit {
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.DistanceUnit", typeof(DistanceUnit).Assembly);

        /// <summary>
        ///   Looks up a localized string similar to km.
        /// </summary>
        internal static string DistanceUnit_Abbr_Kilometers => ResourceManager.GetString("DistanceUnit_Abbr_Kilometers");

        /// <summary>
        ///   Looks up a localized string similar to mi.
        /// </summary>
        internal static string DistanceUnit_Abbr_Miles => ResourceManager.GetString("DistanceUnit_Abbr_Miles");

        /// <summary>
        ///   Looks up a localized string similar to Kilometers.
        /// </summary>
        internal static string DistanceUnit_Kilometers => ResourceManager.GetString("DistanceUnit_Kilometers");

        /// <summary>
        ///   Looks up a localized string similar to Miles.
        /// </summary>
        internal static string DistanceUnit_Miles => ResourceManager.GetString("DistanceUnit_Miles");
    }
}
