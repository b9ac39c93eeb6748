/*
 * Describes a RouteOptimizationRejectionReasonCode's properties, which are only the shared
 * identifier and description descriptors. The constructor hands them to Initialize with save
 * options that enable every property.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RouteOptimizationRejectionReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<RouteOptimizationRejectionReasonCode>
    {
        /// <summary>
        /// Readonly fixes the list reference, not its contents. The static Create helpers fill the
        /// list before the constructor body runs.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        public RouteOptimizationRejectionReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Builds a new options object on each read, with all properties enabled before it is
        /// returned.
        /// </summary>
        private RouteOptimizationRejectionReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new RouteOptimizationRejectionReasonCodePropertyOptions();

                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
