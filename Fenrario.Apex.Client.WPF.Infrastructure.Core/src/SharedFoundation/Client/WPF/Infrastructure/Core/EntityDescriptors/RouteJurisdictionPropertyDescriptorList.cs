/*
 * Describes the six columns of a RouteJurisdiction record: the jurisdiction name, entry and exit
 * times, entry and exit odometer readings, and the distance traveled. The list is an instance
 * field, so each constructed list builds its own descriptor objects. The constructor passes the
 * list to Initialize with no options object and a false flag.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// No property options type is involved for jurisdictions; only the descriptor list is
    /// supplied.
    /// </summary>
    public class RouteJurisdictionPropertyDescriptorList : EntityPropertyDescriptorList<RouteJurisdiction>
    {
        /// <summary>
        /// The three Distance columns share one setup. Values are formatted with
        /// DistanceValueValidator.FormatString, drawn through the IValueEntityRenderer template,
        /// and totalled by a custom summary whose format comes from
        /// DistanceValueValidator.Expression. Changing how distances display therefore means
        /// changing all three entries. The two time columns use the standard .NET "G" format, the
        /// general date with long time in the current culture.
        /// </summary>
        private System.Collections.Generic.List<EntityPropertyDescriptor> _propertyDescriptors =
            new System.Collections.Generic.List<EntityPropertyDescriptor>()
                {
                    new EntityPropertyDescriptor("jurisdiction", "Jurisdiction", typeof(RouteJurisdiction))
                        {
                            // A plain string column with no Allow flags set, so every one of them
                            // stays at the descriptor's defaults.
                            Title = ProjectResources.JurisdictionTitle,
                            Type = typeof(string)
                        },
                    new EntityPropertyDescriptor("entryTime", "EntryTime", typeof(RouteJurisdiction))
                        {
                            Title = ProjectResources.EntryTimeTitle,
                            Type = typeof(System.DateTime),
                            FormatExpression = "G"
                        },
                    new EntityPropertyDescriptor("entryOdometer", "EntryOdometer", typeof(RouteJurisdiction))
                        {
                            Title = ProjectResources.EntryOdometerTitle,
                            Type = typeof(Distance),
                            FormatExpression = RouteJurisdiction.DistanceValueValidator.FormatString,
                            DisplayDataTemplateType = typeof(IValueEntityRenderer),
                            SummaryType = DevExpress.Data.SummaryItemType.Custom,
                            SummaryFormatExpression = RouteJurisdiction.DistanceValueValidator.Expression
                        },
                    new EntityPropertyDescriptor("exitTime", "ExitTime", typeof(RouteJurisdiction))
                        {
                            Title = ProjectResources.ExitTimeTitle,
                            Type = typeof(System.DateTime),
                            FormatExpression = "G"
                        },
                    new EntityPropertyDescriptor("exitOdometer", "ExitOdometer", typeof(RouteJurisdiction))
                        {
                            Title = ProjectResources.ExitOdometerTitle,
                            Type = typeof(Distance),
                            FormatExpression = RouteJurisdiction.DistanceValueValidator.FormatString,
                            DisplayDataTemplateType = typeof(IValueEntityRenderer),
                            SummaryType = DevExpress.Data.SummaryItemType.Custom,
                            SummaryFormatExpression = RouteJurisdiction.DistanceValueValidator.Expression
                        },
                    new EntityPropertyDescriptor("distanceTraveled", "DistanceTraveled", typeof(RouteJurisdiction))
                        {
                            Title = ProjectResources.DistanceTraveledTitle,
                            Type = typeof(Distance),
                            FormatExpression = RouteJurisdiction.DistanceValueValidator.FormatString,
                            DisplayDataTemplateType = typeof(IValueEntityRenderer),
                            SummaryType = DevExpress.Data.SummaryItemType.Custom,
                            SummaryFormatExpression = RouteJurisdiction.DistanceValueValidator.Expression
                        }
                };

        /// <summary>
        /// Takes the same two arguments as the other descriptor lists and passes them straight to
        /// the base constructor.
        /// </summary>
        public RouteJurisdictionPropertyDescriptorList(IUnityContainer container,
            SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Null is passed for the options, together with the false flag; this is the overload
            // that ReportPropertyDescriptorList calls with a real options object.
            Initialize(_propertyDescriptors, null, false);
        }
    }
}
