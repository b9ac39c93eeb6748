/*
 * Lists the columns for a custom entity's property definitions: name, display name, description,
 * data type twice over, grid length and the calculated flag. Mass edit is switched off on the
 * name, display name, data type and grid length entries. The constructor hands the list to
 * Initialize together with save options that enable every property.
 */
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

using System.Collections.Generic;

using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class CustomEntityPropertyMetaDataPropertyDescriptorList : EntityPropertyDescriptorList<CustomEntityPropertyMetaData>
    {
        #region descriptors
        /// <summary>
        /// The data type appears twice, and both entries read DataType. The raw entry is optional
        /// in list and plot views and has sorting, column filter and auto filter off. The
        /// localized_data_type entry is a LocalizedPropertyDescriptor with string as its value type
        /// and is kept out of queries. CreateDescriptionPropertyDescriptor must be static, because
        /// an instance field initializer cannot call instance members.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            new EntityPropertyDescriptor("name", "Name", typeof(CustomEntityPropertyMetaData))
            {
                // The name and display name entries use separate resource titles so that the two
                // string columns can be told apart.
                Title = Resources.ProjectResources.CustomEntityPropertyMetaDataNameTitle,
                Type = typeof(string),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("display_name", "DisplayName", typeof(CustomEntityPropertyMetaData))
            {
                Title = Resources.ProjectResources.CustomEntityPropertyMetaDataDisplayNameTitle,
                Type = typeof(string),
                AllowMassEdit = false
            },
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("data_type", "DataType", typeof(CustomEntityPropertyMetaData))
            {
                Title = Resources.ProjectResources.DataTypeTitle,
                Type = typeof(CustomEntityPropertyType),
                ListViewDisplay = DisplayMode.Optional,
                PlotInfoDisplay = DisplayMode.Optional,
                AllowMassEdit = false,
                AllowSorting = false,
                AllowColumnFilter = false,
                AllowAutoFilter = false
            },
            new LocalizedPropertyDescriptor("localized_data_type", "DataType", typeof(CustomEntityPropertyMetaData), typeof(string), "")
            {
                Title = Resources.ProjectResources.DataTypeTitle,
                Type = typeof(CustomEntityPropertyType),
                IsQueryable = false,
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("grid_length_value", "GridLengthValue", typeof(CustomEntityPropertyMetaData))
            {
                Title = Resources.ProjectResources.CustomEntityPropertyMetaDataLengthTitle,
                Type = typeof(int),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("is_calculated", "IsCalculated", typeof(CustomEntityPropertyMetaData))
            {
                Title = Resources.ProjectResources.CustomEntityPropertyMetaDataIsCalculatedTitle,
                Type = typeof(bool)
            }
        };
        #endregion //descriptors

        /// <summary>
        /// Initializes new instance of <see cref="CustomEntityPropertyMetaDataPropertyDescriptorList"/>
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public CustomEntityPropertyMetaDataPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The third argument is false here, which is the one difference from the custom entity
            // metadata list's call; the fourth argument matches it.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        /// Rebuilt on every read, so each Initialize call gets its own options object with every
        /// property enabled.
        /// </summary>
        private CustomEntityPropertyMetaDataPropertyOptions _savePropertyOptions
        {
            get
            {
                var modelPropertyOptions = new CustomEntityPropertyMetaDataPropertyOptions();
                modelPropertyOptions.EnableAllProperties();
                return modelPropertyOptions;
            }
        }
    }
}
