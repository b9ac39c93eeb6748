/*
 * Describes the columns for time-window types. These are the shared identifier and description
 * descriptors, a color column drawn as a swatch with auto-filter off, and a client-details column
 * typed as a collection of order-classified client detail rows. The color and client-details
 * columns are not queryable, and client details is hidden in the list view and plot info. It
 * mirrors ServiceTimeTypePropertyDescriptorList, including the multiple-region base class. The
 * list is built in a field initializer before the base constructor runs, then handed to Initialize
 * with save options that enable every property.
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
    ///     The list of TimeWindow PropertyDescriptors
    /// </summary>
    public class TimeWindowTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<
        TimeWindowType>
    {
        /// <summary>
        ///     List of <see cref="EntityPropertyDescriptor" />
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            EntityPropertyDescriptorList<TimeWindowType>.CreateIdentifierPropertyDescriptor(),

            EntityPropertyDescriptorList<TimeWindowType>.CreateDescriptionPropertyDescriptor(),

            new EntityPropertyDescriptor("color", "Color", typeof(TimeWindowType))
            {
                DisplayDataTemplateType = typeof(IColorSwatchRenderer),
                AllowAutoFilter = false,
                IsQueryable = false,
                Title = ProjectResources.ColorTitle,
                Type = typeof(Color)
            },

            new EntityPropertyDescriptor("client_details", "ClientDetails", typeof(TimeWindowType))
            {
                ListViewDisplay = DisplayMode.Hidden,
                PlotInfoDisplay = DisplayMode.Hidden,
                Title = ProjectResources.TimeWindowTypeDetailsTitle,
                Type = typeof(IEntityDetails<OrderClassifiedTimeWindowClientDetail>),
                IsQueryable = false
            }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeWindowTypePropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public TimeWindowTypePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Supplies the save options by name, leaving any other optional parameters at their
            // defaults; the getter runs once, here.
            Initialize(_propertyDescriptors, savePropertyOptions: _savePropertyOptions);
        }

        // Properties -----------------------------------------------------------------
        /// <summary>
        ///     Gets save property options.
        /// </summary>
        private TimeWindowTypePropertyOptions _savePropertyOptions
        {
            // Returns a new options object on each read instead of caching one.
            get
            {
                var options = new TimeWindowTypePropertyOptions();
                // All properties are enabled and none is switched off afterwards.
                options.EnableAllProperties();

                return options;
            }
        }
    }
}
