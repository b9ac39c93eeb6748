/*
 * Code-behind for the service location business rules view. The constructor resolves a property
 * descriptor list for substitutions from the Unity container and drops the audit and key columns
 * from it. It then installs the trimmed list on the substitution list control. A priority-stops
 * control is forced visible for users with planning permission.
 */
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class ServiceLocationBusinessRulesEditView : BaseEntityView
    {
        public ServiceLocationBusinessRulesEditView()
        {
            InitializeComponent();
            // The Unity container is looked up through the global service locator, so the locator
            // must be configured before this view is constructed.
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            var propDescriptors = unityContainer.Resolve<EntityPropertyDescriptorList<ServiceLocationSubstitution>>();
            // The created/modified audit fields and entity_key are removed before the list is
            // handed to the control, so those properties are left out of the list it receives.
            propDescriptors.RemovePropertyDescriptor("created_by");
            propDescriptors.RemovePropertyDescriptor("created_time");
            propDescriptors.RemovePropertyDescriptor("modified_by");
            propDescriptors.RemovePropertyDescriptor("modified_time");
            propDescriptors.RemovePropertyDescriptor("entity_key");
            ServiceLocationSubstitutionList.OverrideDescriptorList = propDescriptors;

            // Only users with planning permission trigger ForceVisibility; for everyone else the
            // control's visibility is left to its own rules.
            if (UserPermissions.HasPlanning)
            {
                PurchasableContentControlPriorityStops.ForceVisibility();
            }
        }
    }
}
