/*
 * Describes EquipmentTypeCompartment entities: identifier, compartment type, bulkhead count,
 * minimum and maximum percent capacity, and colour. Titles come from the Common.Core resources
 * through the ProjectResources alias, not from the WPF infrastructure resources that the
 * neighbouring lists import. The descriptors are built per instance in a field initializer. The
 * constructor passes them to Initialize with a fully enabled options object and false.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.Common.Core.Tools;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EquipmentTypeCompartmentPropertyDescriptorList : EntityPropertyDescriptorList<EquipmentTypeCompartment>
    {
        /// <summary>
        /// Builds a new options object with all properties enabled on each get; the constructor
        /// reads it once.
        /// </summary>
        private EquipmentTypeCompartmentPropertyOptions _savePropertyOptions
        {
            get
            {
                EquipmentTypeCompartmentPropertyOptions equipmentTypePropertyOptions = new EquipmentTypeCompartmentPropertyOptions();
                equipmentTypePropertyOptions.EnableAllProperties();
                return equipmentTypePropertyOptions;
            }
        }

        /// <summary>
        /// Only the identifier is queryable; every other descriptor sets IsQueryable to false, and
        /// none of them allow mass edit.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            new EntityPropertyDescriptor("identifier", "Identifier", typeof(EquipmentTypeCompartment))
            {
                // The identifier is the only descriptor here with a ValidationRule, and it uses
                // the same validator's Expression as its format, so input checking and display
                // follow one rule. The percent capacity fields below take only a format expression
                // from their validators, the bulkhead count has neither, and the colour is drawn
                // by the colour swatch renderer.
                Title = ProjectResources.IdentifierTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                ValidationRule = EquipmentTypeCompartment.IdentifierValidator,
                FormatExpression = EquipmentTypeCompartment.IdentifierValidator.Expression,
                IsQueryable = true
            },

            new RelatedEntityPropertyDescriptor("compartment_type", "CompartmentType", typeof(EquipmentTypeCompartment))
            {
                Title = ProjectResources.CompartmentTypeTitle,
                Type = typeof(CompartmentType),
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<CompartmentType>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<CompartmentType>("CompartmentType"),
                AllowMassEdit = false,
            },

            new EntityPropertyDescriptor("numberOfBulkheads", "NumberOfBulkheads", typeof(EquipmentTypeCompartment))
            {
                Title = ProjectResources.NumberOfBulkheadsTitle,
                IsQueryable = false,
                AllowMassEdit = false,
                Type = typeof(int)
            },

            new EntityPropertyDescriptor("minimumPercentCapacity", "MinimumPercentCapacity", typeof(EquipmentTypeCompartment))
            {
                Title = ProjectResources.MinimumPercentCapacityTitle,
                IsQueryable = false,
                AllowMassEdit = false,
                Type = typeof(double),
                FormatExpression = EquipmentTypeCompartment.MinimumPercentCapacityValidator.Expression
            },

            new EntityPropertyDescriptor("maximumPercentCapacity", "MaximumPercentCapacity", typeof(EquipmentTypeCompartment))
            {
                Title = ProjectResources.MaximumPercentCapacityTitle,
                IsQueryable = false,
                AllowMassEdit = false,
                Type = typeof(double),
                FormatExpression = EquipmentTypeCompartment.MaximumPercentCapacityValidator.Expression
            },

            new EntityPropertyDescriptor("color", "Color", typeof(EquipmentTypeCompartment))
            {
                Title = ProjectResources.ColorTitle,
                IsQueryable = false,
                AllowMassEdit = false,
                Type = typeof(Color),
                DisplayDataTemplateType = typeof(IColorSwatchRenderer)
            }
        };

        /// <summary>
        /// Field initializers run before the base constructor, so the list is complete by the time
        /// the constructor body calls Initialize.
        /// </summary>
        public EquipmentTypeCompartmentPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Passes the list, the options and false to Initialize, the same three-argument form
            // the DepotSKU list uses.
            Initialize(_propertyDescriptors, _savePropertyOptions, false);
        }
    }
}
