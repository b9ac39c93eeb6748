// The strongly-typed resource class of SpeedUnit.resx: the measurement extensions read these strings, and no generated
// copy came with the part.
namespace Fenrario.Base.Measurement.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static class SpeedUnit {
        internal static global::System.Resources.ResourceManager ResourceManager { get; } =
            new global::System.Resources.ResourceManager("Fenrario.Base.Measurement.Resources.SpeedUnit", typeof(SpeedUnit).Assembly);
    }
}
