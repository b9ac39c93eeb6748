/*
 * Describes a LocationCategory's properties for grid and edit views: an identifier, a description
 * and a color. The descriptor list is built in a field initializer and then passed to Initialize,
 * together with save options that enable every property.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class LocationCategoryPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<LocationCategory>
    {
        /// <summary>
        /// Field initializers run before the base constructor, so this list is already complete
        /// when the constructor body uses it. The Create helpers must be static to be called here.
        /// The color entry is drawn with the swatch renderer and is kept out of auto filter,
        /// queries and mass edit.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("color", "Color", typeof(LocationCategory))
            {
                AllowAutoFilter = false,
                DisplayDataTemplateType =
                    typeof(IColorSwatchRenderer),
                IsQueryable = false,
                AllowMassEdit = false,
                Title = ProjectResources.ColorTitle,
                Type = typeof(Color),
            }
        };

        public LocationCategoryPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        private LocationCategoryPropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new LocationCategoryPropertyOptions();

                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
