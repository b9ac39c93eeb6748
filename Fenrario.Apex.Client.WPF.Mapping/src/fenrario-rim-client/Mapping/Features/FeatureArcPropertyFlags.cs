using System;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The optional properties to fill in on the <see cref="FeatureArc"/> features found.
    /// </summary>
    [Flags]
    public enum FeatureArcPropertyFlags
    {
        /// <summary>
        /// Each member is a separate bit so requests can combine them with OR; None asks for no
        /// optional property.
        /// </summary>
        None = 0,
        StreetName = 1
    }
}
