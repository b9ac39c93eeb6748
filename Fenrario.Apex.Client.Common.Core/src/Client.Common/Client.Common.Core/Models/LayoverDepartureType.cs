/*
 * Gives LayoverDepartureType values their localized display text. It also exposes a string-keyed
 * dictionary of the members, built by EnumeratorTool, for selection lists.
 */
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
    /// Extension methods for the LayoverDepartureType enumeration
    /// </summary>
    public static class LayoverDepartureTypeExtensions
    {
        /// <summary>
        /// Returns the display text for self.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this LayoverDepartureType self)
        {
            // Each of the three layover modes maps to its own caption. Any other value falls back
            // to the unknown caption.
            switch (self)
            {
                case LayoverDepartureType.FixedDuration:
                    return ProjectResources.FixedDurationCaption;
                case LayoverDepartureType.FixedDeparture:
                    return ProjectResources.FixedDepartureCaption;
                // The caption name speaks of arrival at the next stop, so the text a user sees is
                // more specific than the member name.
                case LayoverDepartureType.FixedArrival:
                    return ProjectResources.FixedArrivalAtNextStopCaption;
                // Reached only by values cast from integers that match no member.
                default:
                    return ProjectResources.UnknownCaption;

            }
        }

        /// <summary>
        /// Returns a collection of all LayoverDepartureTypes including display values
        /// </summary>
        public static System.Collections.Generic.Dictionary<String, LayoverDepartureType> LayoverDepartureTypeCollection
        {
            // The dictionary is requested from EnumeratorTool on each access and returned as is.
            get
            {
                return Tools.EnumeratorTool.GetEnumeratorDictionary<LayoverDepartureType>();
            }
        }
    }
}
