using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines a set of methods and properties to extends the <see cref="GeocodeMethod" /> feature.
    /// </summary>
    public static class GeocodeMethodExtensions
    {
        /// <summary>               
        /// Converts a <see cref="GeocodeMethod"/> into a <see cref="string"/>.
        /// </summary>
        /// <param name="self">
        /// Instance of the <see cref="GeocodeMethod"/> being extended.
        /// </param>
        /// <returns>
        /// Localized <see cref="string"/>, representing the <see cref="GeocodeMethod"/>.
        /// </returns>
        public static string ToLocalizedString(this GeocodeMethod self)
        {
            // Each named member maps to its own resource caption. A member added to the enum shows
            // as None until it gets a case here.
            switch (self)
            {
                case GeocodeMethod.GeocoderAuto:
                    return ProjectResources.GeocodeMethodGeocoderAutoCaption;
                case GeocodeMethod.GeocoderInteractive:
                    return ProjectResources.GeocodeMethodGeocoderInteractiveCaption;
                case GeocodeMethod.GPS:
                    return ProjectResources.GeocodeMethodGPSCaption;
                case GeocodeMethod.UserSupplied:
                    return ProjectResources.GeocodeMethodUserSuppliedCaption;
                case GeocodeMethod.UserInteractive:
                    return ProjectResources.GeocodeMethodUserInteractiveCaption;
                case GeocodeMethod.None:
                    return ProjectResources.GeocodeMethodNoneCaption;
                // Any value without its own case, such as an integer cast to the enum, falls back
                // to the None caption instead of throwing.
                default:
                    return ProjectResources.GeocodeMethodNoneCaption;
            }
        }
    }
}
