/*
 * Sets up the descriptors for worker alerts, which take part in region visibility. The identifier
 * and description descriptors pass through the multi-region Initialize override. That override
 * appends four region descriptors, so six reach the base setup. The save options are a fresh
 * object with every property enabled.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class WorkerAlertPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<WorkerAlert>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors
            = new List<EntityPropertyDescriptor>
                  {
                      CreateIdentifierPropertyDescriptor(),
                      CreateDescriptionPropertyDescriptor()
                  };

        public WorkerAlertPropertyDescriptorList(IUnityContainer container,
                                                 SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// A new options object is built on each read, so no instance is shared between calls.
        /// </summary>
        private WorkerAlertPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new WorkerAlertPropertyOptions();
                propertyOptions.EnableAllProperties(null);
                return propertyOptions;
            }
        }
    }
}
