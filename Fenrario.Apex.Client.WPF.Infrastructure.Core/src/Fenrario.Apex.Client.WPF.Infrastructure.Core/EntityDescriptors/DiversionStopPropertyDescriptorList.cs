/*
 * Describes the two columns of a DiversionStop, its coordinate and its departure time, and
 * registers them through the base Initialize. Unlike the policy lists in this namespace, it passes
 * false as Initialize's first flag. Its save options are also a StopPropertyOptions left at its
 * defaults, with no call to EnableAllProperties.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
    using System;
    using System.Collections.Generic;

    public class DiversionStopPropertyDescriptorList : EntityPropertyDescriptorList<DiversionStop>
    {
        public DiversionStopPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        /// Field initializers run before the base constructor, so this list holds both descriptors
        /// by the time the constructor calls Initialize.
        /// </summary>
        public List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(DiversionStop))
                    {
                        // Grouping stays on for the coordinate while querying and sorting are
                        // turned off. A Coordinate value is compound, unlike the DateTime below.
                        AllowGrouping = true,
                        Title = ProjectResources.CoordinateTitle,
                        Type = typeof(Coordinate),
                        IsQueryable = false,
                        AllowSorting = false
                    },

                new EntityPropertyDescriptor("departure_time", "DepartureTime.Value", typeof(DiversionStop))
                    {
                        AllowMassEdit = false,
                        PlotInfoDisplay = DisplayMode.Tooltip,
                        Title = ProjectResources.TimestampTitle,
                        Type = typeof(DateTime),
                        FormatExpression = "G"
                    }
            };

        /// <summary>
        /// Returns a new StopPropertyOptions on each read, with no properties explicitly enabled.
        /// </summary>
        private StopPropertyOptions _savePropertyOptions
        {
            get
            {
                return new StopPropertyOptions();
            }
        }
    }
}
