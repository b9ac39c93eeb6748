/*
 * Describes EquipmentProfile entities with only the shared identifier and description descriptors,
 * and registers them through the VisibleInMultipleRegionsEntityPropertyDescriptorList base.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EquipmentProfilePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<EquipmentProfile>
    {
        /// <summary>
        /// Returns a new options object with all properties enabled on every read.
        /// </summary>
        private EquipmentProfilePropertyOptions _savePropertyOptions
        {
            get
            {
                EquipmentProfilePropertyOptions equipmentTypePropertyOptions = new EquipmentProfilePropertyOptions();
                equipmentTypePropertyOptions.EnableAllProperties();
                return equipmentTypePropertyOptions;
            }
        }

        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
        };

        public EquipmentProfilePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Initialize receives the two shared descriptors and those options, with no third
            // argument.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }
    }
}
