using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A simple extension for the GeofenceType enum
    /// </summary>
    public static class GeofenceTypeExtensions
    {
        /// <summary>
        /// Used to get the GeofenceType value as a localizable string
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this GeofenceType self)
        {
            // Each member needs its own case here, or it falls to the default.
            switch (self)
            {
                case GeofenceType.Simple:
                    return ProjectResources.SimpleGeofenceCaption;
                case GeofenceType.Advanced:
                    return ProjectResources.AdvancedGeofenceCaption;
                // Values without a case show the shared unknown caption instead of throwing.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Returns a collection of all GeofenceType choices including display values
        /// </summary>
        public static System.Collections.Generic.Dictionary<String, GeofenceType> GeofenceTypeCollection
        {
            get
            {
                // The enumerator tool is called again on every read. The keys are strings and the
                // values are GeofenceType members.
                return Tools.EnumeratorTool.GetEnumeratorDictionary<GeofenceType>();
            }
        }
    }
}
