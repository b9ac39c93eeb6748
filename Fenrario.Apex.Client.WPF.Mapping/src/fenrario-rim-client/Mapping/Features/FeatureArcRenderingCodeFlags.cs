using System;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// A set of <see cref="FeatureArcRenderingCode"/> values: each code's flag is 1 shifted left by the code.
    /// </summary>
    [Flags]
    public enum FeatureArcRenderingCodeFlags
    {
        None = 0,
        /// <summary>
        /// Interstate is code 0, so its flag is 1 &lt;&lt; 0 = 0x1; PassengerFerry is code 7,
        /// giving 1 &lt;&lt; 7 = 0x80.
        /// </summary>
        Interstate = 0x1,
        Primary = 0x2,
        Secondary = 0x4,
        Local = 0x8,
        HighwayRamp = 0x10,
        TrafficCircle = 0x20,
        VehicleFerry = 0x40,
        PassengerFerry = 0x80,
        /// <summary>
        /// All has to be extended by hand whenever a code is added.
        /// </summary>
        All = Interstate | Primary | Secondary | Local | HighwayRamp | TrafficCircle | VehicleFerry | PassengerFerry
    }
}
