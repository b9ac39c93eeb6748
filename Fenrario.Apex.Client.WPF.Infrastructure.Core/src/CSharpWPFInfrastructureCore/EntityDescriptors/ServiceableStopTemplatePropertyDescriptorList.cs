/*
 * Builds the descriptor set for ServiceableStopTemplate entities from the stop template descriptor
 * list resolved from the Unity container. Three extra descriptors are appended to that list, and
 * the combined list goes to Initialize with options that enable every property. After that the
 * constructor removes the "depot" descriptor and marks four address and locality identifiers
 * queryable. The three descriptor fields are instance field initializers, so they already exist
 * when the constructor body adds them.
 */
using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ServiceableStopTemplatePropertyDescriptorList : EntityPropertyDescriptorList<ServiceableStopTemplate>
    {
        #region Fields

        /// <summary>
        /// Reaches the nested ServiceLocation.Identifier path; it is hidden in both plot info and
        /// list view, stays queryable, and is excluded from mass edit.
        /// </summary>
        protected readonly ClientPropertyDescriptor _serviceLocationIdentifier = new ClientPropertyDescriptor("service_location_identifier", "ServiceLocation.Identifier", "ServiceLocation.Identifier", typeof(ServiceableStopTemplate))
        {
            Title = ProjectResources.ServiceLocationIdentifierTitle,
            PlotInfoDisplay = DisplayMode.Invisible,
            ListViewDisplay = DisplayMode.Invisible,
            Type = typeof(string),
            AllowMassEdit = false,
            IsQueryable = true
        };

        protected readonly ClientPropertyDescriptor _serviceLocationDescription = new ClientPropertyDescriptor("service_location_description", "ServiceLocation.Description", "ServiceLocation.Description", typeof(ServiceableStopTemplate))
        {
            Title = ProjectResources.ServiceLocationDescriptionTitle,
            PlotInfoDisplay = DisplayMode.Invisible,
            ListViewDisplay = DisplayMode.Invisible,
            Type = typeof(string),
            AllowMassEdit = false,
            IsQueryable = true
        };

        /// <summary>
        /// Pinned to the left edge of the DevExpress grid; unlike the two service location
        /// descriptors, it leaves display modes and mass edit at their defaults.
        /// </summary>
        protected readonly ClientPropertyDescriptor _routeTemplateIdentifier = new ClientPropertyDescriptor("route_template_identifier", "RouteTemplateIdentifier", "RouteTemplateIdentifier", typeof(ServiceableStopTemplate))
        {
            Title = ProjectResources.RouteTemplateIdentifierTitle,
            Type = typeof(string),
            ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.Left,
            IsQueryable = true
        };

        #endregion

        #region Constructor
        public ServiceableStopTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // The resolved stop template list is the base set; the three descriptors go into it
            // before Initialize, so they are part of what Initialize receives.
            var stopTemplateList = container.Resolve<StopTemplatePropertyDescriptorList>();
            stopTemplateList.Add(_serviceLocationIdentifier);
            stopTemplateList.Add(_serviceLocationDescription);
            stopTemplateList.Add(_routeTemplateIdentifier);
            
            // The options come from the getter below, which builds a new instance on every read.
            Initialize(stopTemplateList, _savePropertyOptions);

            // Removal and queryable marking come after Initialize and act on this list rather than
            // on stopTemplateList.
            RemovePropertyDescriptor("depot");

            SetQueryableProperty("service_location_address_line_1");
            SetQueryableProperty("service_location_address_line_2");
            SetQueryableProperty("location_address_locality_admin_division_2");
            SetQueryableProperty("location_address_locality_admin_division_1");
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Property, not a field: each access allocates a new StopTemplatePropertyOptions and calls
        /// EnableAllProperties on it, so no caller shares an options instance.
        /// </summary>
        private StopTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new StopTemplatePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
        #endregion
    }
}
