/*
 * Describes a RouteTenderReasonCode's properties, which are only the shared identifier and
 * description descriptors. The constructor passes them to Initialize with save options that enable
 * every property.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RouteTenderReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<RouteTenderReasonCode>
    {
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        public RouteTenderReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Builds a new options object on each read and enables all of its properties before
        /// returning it.
        /// </summary>
        private RouteTenderReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new RouteTenderReasonCodePropertyOptions();

                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
