/*
 * Defines the two columns shown for a service-pattern level and hands them to the shared base
 * setup. The list is built by a field initializer, which C# runs before the base constructor, so
 * it is already filled when the constructor body passes it to Initialize. With it goes a freshly
 * built options object that has every property enabled.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using Resolve = Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.ServicePatternLevelPropertyDescriptorList;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides the define of the ServicePatternLevel entity properties.<br/>
    /// The descriptors are used for configuring the Resource Event plug-in.
    /// </summary>
    public class ServicePatternLevelPropertyDescriptorList : EntityPropertyDescriptorList<ServicePatternLevel>
    {
        #region Fields

        /// <summary>
        /// Minimum quantity is an int column marked as not queryable. The pattern-keys column is a
        /// client descriptor that pairs the ServicePatternIdentifiers and PatternEntityKeys paths
        /// and shows an int array.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            // [min_quantity, MinQuantity]
            new EntityPropertyDescriptor("min_quantity", "MinQuantity", typeof (ServicePatternLevel))
            {
                Title = ProjectResources.MinQuantityTitle,
                Type = typeof (int),
                IsQueryable = false
            },

            /*
             * [Read-Only]
             * [pattern_entity_keys, ServicePatternIdentifiers, PatternEntityKeys]
             */
            new ClientPropertyDescriptor(
                "pattern_entity_keys",
                "ServicePatternIdentifiers",
                "PatternEntityKeys",
                typeof (ServicePatternLevel),
                typeof (string))
            {
                Title = ProjectResources.ServicePatternIdentifiers,
                Type = typeof (int[])
            },
        };
        #endregion Fields

        #region Constructors

        /// <summary>
        /// All setup happens in a single Initialize call made with this type's own list.
        /// </summary>
        public ServicePatternLevelPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        /// Builds a new options object on every read, so no two callers share one, and
        /// EnableAllProperties has always run before the object is returned.
        /// </summary>
        private ServicePatternLevelPropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new ServicePatternLevelPropertyOptions();
                options.EnableAllProperties();

                return options;
            }
        }
        #endregion Constructors
    }
}
