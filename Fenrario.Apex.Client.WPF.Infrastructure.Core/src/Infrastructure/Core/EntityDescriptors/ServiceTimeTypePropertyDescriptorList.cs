/*
 * Describes the columns for service-time types. These are the shared identifier and description
 * descriptors from the EntityPropertyDescriptorList factory methods, a color column drawn as a
 * swatch, and a details column typed as the type's collection of service-time detail rows. The
 * color and details columns are not queryable, and details is hidden in both the list view and
 * plot info. The list is filled by a field initializer, which runs before the base constructor. It
 * is then passed to Initialize together with save options that enable every property.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     The list of ServiceTime PropertyDescriptors
    /// </summary>
    public class ServiceTimeTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<
        ServiceTimeType>
    {
        /// <summary>
        ///     List of <see cref="EntityPropertyDescriptor" />
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            EntityPropertyDescriptorList<ServiceTimeType>.CreateIdentifierPropertyDescriptor(),

            EntityPropertyDescriptorList<ServiceTimeType>.CreateDescriptionPropertyDescriptor(),

            new EntityPropertyDescriptor("color", "Color", typeof(ServiceTimeType))
            {
                AllowAutoFilter = false,
                DisplayDataTemplateType = typeof(IColorSwatchRenderer),
                IsQueryable = false,
                Title = ProjectResources.ColorTitle,
                Type = typeof(Color)
            },

            new EntityPropertyDescriptor("details", "Details", typeof(ServiceTimeType))
            {
                ListViewDisplay = DisplayMode.Hidden,
                PlotInfoDisplay = DisplayMode.Hidden,
                Title = ProjectResources.ServiceTimeDetailsTitle,
                Type = typeof(IEntityDetails<ServiceTimeTypeServiceTimeDetail>),
                IsQueryable = false
            }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceTimeTypePropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public ServiceTimeTypePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
			: base(container, regionContext)
		{
            // Passes the save options by name and leaves Initialize's other optional parameters at
            // their defaults; the getter is read once, here.
            Initialize(_propertyDescriptors, savePropertyOptions: _savePropertyOptions);
		}

        // Properties -----------------------------------------------------------------
        /// <summary>
        ///     Gets save property options.
        /// </summary>
        private ServiceTimeTypePropertyOptions _savePropertyOptions
        {
            // Builds a new options object on each read, so nothing is shared between reads.
            get
            {
                ServiceTimeTypePropertyOptions options = new ServiceTimeTypePropertyOptions();
                // Enables every property, with no feature-based exceptions.
                options.EnableAllProperties();

                return options;
            }
        }
	}
}
