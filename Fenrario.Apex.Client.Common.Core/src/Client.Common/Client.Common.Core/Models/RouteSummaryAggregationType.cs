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
    /// Extension methods for the RouteSummaryAggregationType enumerations.
    /// </summary>
    public static class RouteSummaryAggregationTypeExtensions
    {
        /// <summary>
        /// Return a display version of the RouteSummaryAggregationType flags.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this RouteSummaryAggregationType self)
        {
            // Only exact single members match. Any other value, such as a combination, falls to
            // the default.
            switch (self)
            {
                case RouteSummaryAggregationType.Totals:
                    return ProjectResources.TotalsCaption;
                case RouteSummaryAggregationType.Averages:
                    return ProjectResources.AveragesCaption;
                case RouteSummaryAggregationType.Minimums:
                    return ProjectResources.MinimumsCaption;
                case RouteSummaryAggregationType.Maximums:
                    return ProjectResources.MaximumsCaption;
                case RouteSummaryAggregationType.Variance:
                    return ProjectResources.VarianceCaption;
                default:
                    // Unlike most extensions here, the fallback is an empty string rather than the
                    // unknown caption.
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns a collection of all RouteSummaryAggregationType choices including display values
        /// </summary>
        public static Dictionary<String, RouteSummaryAggregationType> RouteSummaryAggregationTypeCollection
        {
            get
            {
                // The enumerator tool is called on every read of this property.
                return Tools.EnumeratorTool.GetEnumeratorDictionary<RouteSummaryAggregationType>();
            }
        }

        /// <summary>
        /// Returns a collection of all RouteSummaryAggregationType that are applicable to plotted routes
        /// </summary>
        public static Dictionary<String, RouteSummaryAggregationType> PlottedRouteSummaryAggregationTypeCollection
        {
            get
            {
                var col = Tools.EnumeratorTool.GetEnumeratorDictionary<RouteSummaryAggregationType>();
                // This removal works only when the dictionary key for Variance equals
                // VarianceCaption. Otherwise Remove returns false and Variance stays listed with
                // no error.
                col.Remove(ProjectResources.VarianceCaption);
                return col;
            }
        }
    }
}
