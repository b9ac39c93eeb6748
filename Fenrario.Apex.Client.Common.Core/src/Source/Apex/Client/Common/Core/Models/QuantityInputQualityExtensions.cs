/*
 * Turns a QuantityInputQuality value into its localized caption, read from the resources at call
 * time. It also exposes LineItemTypeCollection, a name-to-value dictionary that EnumeratorTool
 * builds on every read, since this class stores nothing.
 */
using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Resource = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for <see cref="QuantityInputQuality"/> enumerator
    /// </summary>
    public static class QuantityInputQualityExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self"><see cref="QuantityInputQuality"/> enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this QuantityInputQuality self)
        {
            // Each of the six named values returns its own Resource caption.
            switch (self)
            {
                case QuantityInputQuality.NotSet:
                    return Resource.QuantityInputQualityNotSetCaption;
                case QuantityInputQuality.Scanned:
                    return Resource.QuantityInputQualityScannedCaption;
                case QuantityInputQuality.Checked:
                    return Resource.QuantityInputQualityCheckedCaption;
                case QuantityInputQuality.Entered:
                    return Resource.QuantityInputQualityEnteredCaption;
                case QuantityInputQuality.GroupScanned:
                    return Resource.QuantityInputQualityGroupScannedCaption;
                case QuantityInputQuality.GroupChecked:
                    return Resource.QuantityInputQualityGroupCheckedCaption;
                // Unlike the region option extensions in this namespace, an unlisted value yields
                // an empty string instead of UnknownCaption. Callers get blank text, not an
                // exception, for values outside the named six.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, QuantityInputQuality> LineItemTypeCollection =>
            EnumeratorTool.GetEnumeratorDictionary<QuantityInputQuality>();
    }
}
