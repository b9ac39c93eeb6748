/*
 * Sets up the descriptors for worker alert assignment rules. There is a single description
 * descriptor plus a save-options object with every property enabled, and the constructor hands
 * both to Initialize.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class WorkerAlertAssignmentRulePropertyDescriptorList : EntityPropertyDescriptorList<WorkerAlertAssignmentRule>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                           {
                                                                               CreateDescriptionPropertyDescriptor()
                                                                           };

        public WorkerAlertAssignmentRulePropertyDescriptorList(IUnityContainer container,
                                                               SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Going by the parameter names of Initialize, the two flags turn off
            // addStandardPropertyOptions and keep addCustomPropertyOptions.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }


        /// <summary>
        /// A new options object is built on each read, so every caller gets its own fully enabled
        /// instance.
        /// </summary>
        private WorkerAlertAssignmentRulePropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new WorkerAlertAssignmentRulePropertyOptions();
                propertyOptions.EnableAllProperties(null);
                return propertyOptions;
            }
        }
    }
}
