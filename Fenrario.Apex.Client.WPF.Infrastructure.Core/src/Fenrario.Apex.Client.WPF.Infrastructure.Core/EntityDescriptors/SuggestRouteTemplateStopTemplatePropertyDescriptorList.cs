/*
 * Adapts the stop-template column set for the route-template suggestion view. The constructor
 * first puts the route template's identifier and description columns at the front. It then removes
 * the "depot" descriptor and enables sorting on every remaining descriptor. The sorting loop runs
 * after the insert, so the two new columns are sortable as well.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class SuggestRouteTemplateStopTemplatePropertyDescriptorList : StopTemplatePropertyDescriptorList
    {
        public SuggestRouteTemplateStopTemplatePropertyDescriptorList(IUnityContainer container,
            SingleRegionContext regionContext) : base(container, regionContext)
        {
            AddDescriptors();
            RemovePropertyDescriptor("depot");

            // The flag is set without any exception, unlike the renderer check used for
            // serviceable stops.
            foreach (EntityPropertyDescriptor pd in this)
            {
                pd.AllowSorting = true;
            }
        }

        /// <summary>
        /// Both descriptors read through StopTemplate.RouteTemplate and are locked to the left
        /// edge. Inserting them as a range at index 0 keeps their order: the identifier ends up at
        /// index 0 and the description at index 1, ahead of the inherited columns.
        /// </summary>
        private void AddDescriptors()
        {
            var propertyDescriptors = new List<EntityPropertyDescriptor>();

            var routeTemplateIdentifier = new EntityPropertyDescriptor("route_template_identifier",
                $"{nameof(StopTemplate.RouteTemplate)}.Identifier", typeof (StopTemplate))
            {
                Title = Resources.ProjectResources.IdentifierTitle,
                Type = typeof (string),
                ListViewLockMode = FixedStyle.Left,
                ListColumnSortIndex = 0
            };
            propertyDescriptors.Add(routeTemplateIdentifier);

            var routeTemplateDescription = new EntityPropertyDescriptor("route_template_description",
                $"{nameof(StopTemplate.RouteTemplate)}.Description", typeof (StopTemplate))
            {
                Title = Resources.ProjectResources.DescriptionTitle,
                Type = typeof (string),
                ListViewLockMode = FixedStyle.Left
            };
            propertyDescriptors.Add(routeTemplateDescription);

            InsertRange(0, propertyDescriptors);
        }
    }
}
