using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
namespace Fenrario.Apex.Client.Web2_0.Core.Models
{
    /// <summary>
    /// Extension methods for StopType.
    /// </summary>
    public static class StopTypeExtensions
    {
        /// <summary>
        /// Gets the localized display text of a stop type.
        /// </summary>
        public static string ToLocalizedString(this StopType self)
        {
            switch (self)
            {
                case StopType.DiversionStop:
                    return ProjectResources.DiversionStopTitle;
                case StopType.MaintenanceStop:
                    return ProjectResources.MaintenanceStopTitle;
                case StopType.MidRouteDepotStop:
                    return ProjectResources.MidRouteDepotStop;
                case StopType.Break:
                    return ProjectResources.BreakStop;
                case StopType.LayoverStop:
                    return ProjectResources.LayoverStop;
                case StopType.RestrictedStop:
                    return ProjectResources.RestrictedStop;
                case StopType.RouteDelayStop:
                    return ProjectResources.RouteDelayStop;
                case StopType.UnknownStop:
                    return ProjectResources.UnknownStop;
                default:
                    // Any value without a case here, including an integer cast to StopType that
                    // names no member, gets the generic unknown caption rather than the
                    // UnknownStop text.
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Gets the stop types keyed by their display text.
        /// </summary>
        public static Dictionary<string, StopType> StopTypeCollection
        {
            get
            {
                // The tool is called on every read, so callers doing repeated lookups should keep
                // the result.
                return EnumeratorTool.GetEnumeratorDictionary<StopType>(false, false, false);
            }
        }
    }

    /// <summary>
    /// Converts StopType values to localized strings. Also used for binding in a drop down to select a stop type.
    /// </summary>
    /// <remarks>
    /// Some day when we have a need for another StopTypeLocalizer that is specialized for a different purpose we
    /// may want to say StopTypeLocalizer : BaseStopTypeLocalizer and create other derived classes.
    /// </remarks>
    public class StopTypeLocalizer : Fenrario.Base.SystemExtensions.EnumLocalizer<StopType>
    {
        public override string ToLocalizedString(StopType value)
        {
            // Delegates to the extension method so drop-down text matches display text everywhere
            // else; a new StopType needs its case in that switch, not here.
            return value.ToLocalizedString();
        }
    }
}
