/*
 * Builds the property descriptor list for StrategicRoutingSession entities. The constructor puts
 * together two descriptors: a description descriptor from the base helper and a start date column.
 * It then passes both to the base Initialize, along with a newly built options object that has
 * every property enabled. The start date column is the first sort column, in descending order, and
 * cannot be mass-edited. It takes both its format expression and its validation rule from
 * StrategicRoutingSession.StartDateValidator.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Utility;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.EntityDescriptors
{
    public class ReportingStrategicPlanningSessionPropertyDescriptorList : EntityPropertyDescriptorList<StrategicRoutingSession>
    {
        /// <summary>
        /// Holds the two descriptors passed to Initialize; it is assigned once, in the constructor.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportingStrategicPlanningSessionPropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">Unity container.</param>
        /// <param name="regionContext">The single region context.</param>
        public ReportingStrategicPlanningSessionPropertyDescriptorList(IUnityContainer container,
                                                       SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            //Description
            //Start Date
            _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                CreateDescriptionPropertyDescriptor(),
                new ClientPropertyDescriptor(SchemaConstants.StrategicStartDateGridValue,
                                             SessionPropertyNames.StartDateGridValue,
                                             SessionPropertyNames.StartDate,
                                             typeof(StrategicRoutingSession),
                                             typeof(DateTime?))
                {
                    AllowMassEdit = false,
                    Type = typeof(IDate),
                    Title = ProjectResources.StrategicSessionDateTitle,
                    ListColumnSortIndex = 0,
                    ListColumnSortOrder = SortingDetail.OrderType.Descending,
                    FormatExpression = StrategicRoutingSession.StartDateValidator.Expression,
                    ValidationRule = StrategicRoutingSession.StartDateValidator
                }
            };
            // Reading _savePropertyOptions runs its getter, so Initialize receives a freshly built
            // options object with all properties enabled.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// This is a computed property, not a backing field: each read creates a new options
        /// object, so no instance is shared between reads.
        /// </summary>
        private StrategicRoutingSessionPropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new StrategicRoutingSessionPropertyOptions();
                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
