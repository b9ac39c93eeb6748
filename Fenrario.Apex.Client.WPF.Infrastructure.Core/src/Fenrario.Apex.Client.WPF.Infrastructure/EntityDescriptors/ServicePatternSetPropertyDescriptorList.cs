/*
 * Describes the four columns of a service-pattern set: an identifier and a description from shared
 * base helpers, a colour swatch, and a localized pattern type. The descriptors live in a field
 * initializer, which runs before the base constructor and cannot reference the instance, so the
 * helpers it calls must be static. The constructor then passes the list and a fresh options object
 * with all properties enabled to Initialize. Its third Initialize argument is true, while the
 * service-pattern level list passes false.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using Resolve = Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.ServicePatternSetPropertyDescriptorList;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ServicePatternSetPropertyDescriptorList : EntityPropertyDescriptorList<ServicePatternSet>
    {
        #region Fields

        /// <summary>
        /// The colour column is drawn through an IColorSwatchRenderer template and is neither
        /// auto-filterable nor queryable. The localized pattern-type column reads PatternType, is
        /// typed as ServicePatternType, can be sorted but not auto-filtered, and is hidden from the
        /// list view.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            // [id, Id, OriginalKey]
            CreateIdentifierPropertyDescriptor(),

            // [description, Description, Description]
            CreateDescriptionPropertyDescriptor(),

            // [color, Color, Color]
            new EntityPropertyDescriptor(
                "color",
                "Color",
                typeof (ServicePatternSet))
            {
                AllowAutoFilter = false,
                DisplayDataTemplateType = typeof (IColorSwatchRenderer),
                IsQueryable = false,
                Title = ProjectResources.ColorTitle,
                Type = typeof (Color)
            },

            /*
             * Localized value of the [pattern_type, PatternType] property.<br/>
             * [localized_pattern_type, PatternType, LocalizedPatternType]
             */
            new LocalizedPropertyDescriptor(
                "localized_pattern_type",
                "PatternType",
                typeof (ServicePatternSet),
                typeof (string),
                string.Empty)
            {
                AllowAutoFilter = false,
                AllowSorting = true,
                IsQueryable = false,
                Title = ProjectResources.ServicePatternTypeTitle,
                Type = typeof (ServicePatternType),
                ListViewDisplay = DisplayMode.Hidden
            },
        };
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Generates a list of entity property descriptors associated with ServicePatternSet entities.
        /// </summary>
        public ServicePatternSetPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Called once per instance; the options passed come from the property below, evaluated
            // at this point.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

		/// <summary>
		/// Returns a new, fully enabled options object on each read, so Initialize never receives
		/// one that another caller could have changed.
		/// </summary>
		private ServicePatternSetPropertyOptions _savePropertyOptions
		{
			get
			{
				var options = new ServicePatternSetPropertyOptions();
				options.EnableAllProperties();

				return options;
			}
		}
		#endregion Constructors
	}
}
