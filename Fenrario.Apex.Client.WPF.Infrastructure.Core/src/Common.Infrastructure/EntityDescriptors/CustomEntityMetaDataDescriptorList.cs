/*
 * Describes the two columns shown for custom entity definitions: the localized name and the nested
 * collection of property definitions, which is drawn by a domain-entities renderer and kept out of
 * queries. The descriptor list is built by a field initializer, which C# runs before the base
 * constructor. It is therefore ready when the constructor body passes it to Initialize, together
 * with a new save-options object that has every property enabled.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class CustomEntityMetaDataDescriptorList : EntityPropertyDescriptorList<CustomEntityMetaData>
    {
        #region descriptors
        /// <summary>
        /// Built per instance. The name entry reads LocalizedName rather than a raw name and has
        /// mass edit turned off. The collection entry takes its title from the plural title of the
        /// property metadata type.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            new EntityPropertyDescriptor("name", "LocalizedName", typeof(CustomEntityMetaData))
            {
                Title = Resources.ProjectResources.NameTitle,
                Type = typeof(string),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("custom_entities_collection", "CustomEntitiesCollection", typeof(CustomEntityMetaData))
            {
                Title = CustomEntityPropertyMetaData.EntityTypeAttributes.TitlePlural,
                Type = typeof(EntityComparableList<CustomEntityPropertyMetaData>),
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<CustomEntityPropertyMetaData>),
            }
        };

        #endregion //descriptors

        /// <summary>
        /// Initializes new instance of <see cref="CustomEntityMetaDataDescriptorList"/>
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public CustomEntityMetaDataDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Both trailing flags are true here, while the property metadata list passes false as
            // the third argument.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// This is a property, not a field, despite the underscore. Each read creates a new options
        /// object and enables all of its properties, so no two callers share one instance.
        /// </summary>
        private CustomEntityMetaDataPropertyOptions _savePropertyOptions
        {
            get
            {
                var modelPropertyOptions = new CustomEntityMetaDataPropertyOptions();
                modelPropertyOptions.EnableAllProperties();
                return modelPropertyOptions;
            }
        }
    }
}
