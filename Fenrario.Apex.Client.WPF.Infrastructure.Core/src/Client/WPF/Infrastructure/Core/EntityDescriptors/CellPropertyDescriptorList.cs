/*
 * Defines the descriptors for a cell's columns and editors: identity, colour, start and runtime
 * overrides, delivery days, routing limits, worker, equipment and equipment-type restriction. The
 * descriptor list is an instance field initializer, evaluated per object before the base
 * constructor runs. The constructor passes that list unchanged to Initialize, together with save
 * options that enable all properties.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Colour, delivery days and equipment-type restriction use custom renderers and switch off
    /// filtering. Worker is a related-entity descriptor and equipment a related-entity list. Their
    /// describer properties are built from the path nameof(Cell.Worker) and the literal "Equipment"
    /// respectively.
    /// </summary>
    public class CellPropertyDescriptorList : EntityPropertyDescriptorList<Common.Core.Models.Cell>
    {
        /// <summary>
        /// Identifier and description come from the base factory methods, which are called from a
        /// field initializer and so must be static. The start time is described twice. The first is
        /// a ClientPropertyDescriptor that takes both the StartOverride and StartTimeOverride names
        /// plus typeof(string); it is typed as ITimeOfDay, carries a validator and is hidden in
        /// list view. The second is a non-queryable StartOverrideString text column. The three
        /// TimeSpan overrides and MaxRoutes set only a FormatExpression from their validators, with
        /// no ValidationRule attached. Delivery days is likewise hidden in list view and cannot be
        /// sorted.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("color", nameof(Common.Core.Models.Cell.Color), typeof(Common.Core.Models.Cell))
            {
                AllowAutoFilter = false,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IColorSwatchRenderer),
                IsQueryable = false,
                Title = Resources.ProjectResources.ColorTitle,
                Type = typeof(Color)
            },
            new ClientPropertyDescriptor(
                "start_override_value",
                nameof(Common.Core.Models.Cell.StartOverride),
                nameof(Common.Core.Models.Cell.StartTimeOverride),
                typeof(Common.Core.Models.Cell), typeof(string))
            {
                Type = typeof(ITimeOfDay),
                Title = Resources.ProjectResources.StartTimeTitle,
                FormatExpression = Common.Core.Models.Cell.StartOverrideValidator.Expression,
                ValidationRule = Common.Core.Models.Cell.StartOverrideValidator,
                ListViewDisplay = DisplayMode.Hidden
            },
            new EntityPropertyDescriptor("start_override_string", nameof(Common.Core.Models.Cell.StartOverrideString), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.StartTimeTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            },
            new EntityPropertyDescriptor("preferred_time_override", nameof(Common.Core.Models.Cell.PreferredTimeOverride), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.PreferredRuntimeTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = Common.Core.Models.Cell.PreferredTimeOverrideValidator.Expression,
            },
            new EntityPropertyDescriptor("max_time_override", nameof(Common.Core.Models.Cell.MaxTimeOverride), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.MaximumRuntimeTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = Common.Core.Models.Cell.MaxTimeOverrideValidator.Expression,
            },
            new EntityPropertyDescriptor("max_travel_time_override", nameof(Common.Core.Models.Cell.MaxTravelTimeOverride), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.MaximumTravelTimeTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = Common.Core.Models.Cell.MaxTravelTimeOverrideValidator.Expression,
            },
            new EntityPropertyDescriptor("delivery_days", nameof(Common.Core.Models.Cell.DeliveryDays), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.DeliveryDaysCaption,
                Type = typeof(DayOfWeekFlags),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Hidden
            },
            new EntityPropertyDescriptor("max_routes", nameof(Common.Core.Models.Cell.MaxRoutes), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.MaxRoutesTitle,
                Type = typeof(int?),
                FormatExpression = Common.Core.Models.Cell.MaxRoutesValidator.Expression,
            },
            new EntityPropertyDescriptor("route_id", nameof(Common.Core.Models.Cell.RouteId), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.RouteIDTitle,
                Type = typeof(string)
            },
            new EntityPropertyDescriptor("use_worker_equipment", nameof(Common.Core.Models.Cell.UseWorkerEquipment), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.UseWorkerEquipment,
                Type = typeof(bool),
            },
            new EntityPropertyDescriptor("precedence", nameof(Common.Core.Models.Cell.Precedence), typeof(Common.Core.Models.Cell))
            {
                Title = Resources.ProjectResources.PrecedenceTitle,
                Type = typeof(int),
            },
            new RelatedEntityPropertyDescriptor("worker", nameof(Common.Core.Models.Cell.Worker), typeof(Common.Core.Models.Cell), null)
            {
                Title = Common.Core.Models.Worker.EntityTypeAttributes.TitleSingular,
                Type = typeof(Common.Core.Models.Worker),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.Worker>),
                DescriberProperties = CompositeModelDescriber.GetDescriberProperties<Common.Core.Models.Worker>(nameof(Common.Core.Models.Cell.Worker))
            },
            new RelatedEntityListPropertyDescriptor("equipment_collection", nameof(Common.Core.Models.Cell.EquipmentCollection), typeof(Common.Core.Models.Cell), typeof(Common.Core.Models.Equipment), null)
            {
                Title = Common.Core.Models.Equipment.EntityTypeAttributes.TitleSingular,
                IsQueryable = false,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.Equipment>),
                DescriberProperties = CompositeModelDescriber.GetDescriberProperties<Common.Core.Models.Equipment>("Equipment")
            },
            new EntityPropertyDescriptor("equipment_type_restriction", nameof(Common.Core.Models.Cell.EquipmentTypeRestriction), typeof(Common.Core.Models.Cell))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = Resources.ProjectResources.OrderClassEquipmentTypeRestrictionsTitle,
                Type = typeof(EquipmentTypeRestriction),
                AllowSorting = false,
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                DisplayDataTemplateType = typeof(IEquipmentTypeRestrictionsRenderer)
            }
        };
        /// <summary>
        /// Each instance builds its own descriptor objects in the field initializer, so descriptors
        /// are never shared between two lists.
        /// </summary>
        public CellPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Relies on _propertyDescriptors already being populated. C# runs instance field
            // initializers before the base constructor, so the list exists by the time this body
            // executes.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// A property rather than a field. Each access creates a fresh CellPropertyOptions and
        /// calls EnableAllProperties(null) on it.
        /// </summary>
        private CellPropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new CellPropertyOptions();
                options.EnableAllProperties(null);
                return options;
            }
        }
    }
}
