using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     Specializes the list of <see cref="EntityPropertyDescriptor" /> to interact with the
    ///     <see cref="PassFilterOrder" /> specifically.
    /// </summary>
    public class PassFilterOrderPropertyDescriptorList : EntityPropertyDescriptorList<PassFilterOrder>
    {
        /// <summary>
        ///     Create a new instance of the <see cref="PassFilterOrderPropertyDescriptorList" /> class.
        /// </summary>
        /// <param name="container">An instance of the DI container from which to resolve instances from.</param>
        /// <param name="regionContext">
        ///     An instance of <see cref="SingleRegionContext" /> that provides information about the current
        ///     single region context.
        /// </param>
        /// <param name="orderPropertyDescriptorList">
        ///     An of instance of the list descriptor of properties that defines the orders portion of the
        ///     query.
        /// </param>
        public PassFilterOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext,
            EntityPropertyDescriptorList<Order> orderPropertyDescriptorList)
            : base(container, regionContext)
        {
            // Modify Order property descriptors for Select Order filter list view.
            foreach (
                var propDesc in orderPropertyDescriptorList)
            {
                // Descriptors that are not queryable keep a null query field when they are copied
                // below.
                string queryField = null;
                if (propDesc.IsQueryable)
                {
                    // Change to the appropriate query parameter.
                    queryField = propDesc.QueryField.Replace("Tasks.", "PrimaryTask.");
                    // String.Replace swaps every occurrence, so nested paths are rewritten too.
                    // For example, "Tasks.ServiceWindowDetails.Start" becomes
                    // "PrimaryTask.FirstServiceWindowDetail.Start". Matching is ordinal and
                    // case-sensitive.
                    queryField = queryField.Replace("ServiceWindowDetails.", "FirstServiceWindowDetail.");
                    queryField = queryField.Replace("OpenCloseDetails.", "FirstOpenCloseDetail.");
                }

                // Every source descriptor is added before any removal. The removals that follow
                // find entries by identifier, so they have to run after this loop.
                Add(propDesc.CopyWithPrefix(string.Empty, queryField));
            }
            // Each call drops three identifiers. For example, "delivery_quantities" removes
            // delivery_quantities_size1, _size2 and _size3.
            RemoveQuantitiesPropertyDescriptors("delivery_quantities");
            RemoveQuantitiesPropertyDescriptors("pickup_quantities");

            //remove unnecessary property descriptors
            RemovePropertyDescriptor("order_state");
            RemovePropertyDescriptor("route_identifier");
            RemovePropertyDescriptor("route_description");
            RemovePropertyDescriptor("force_bulk_service_time");
            RemovePropertyDescriptor("localized_entry_method");
            RemovePropertyDescriptor("additional_service_time");
            RemovePropertyDescriptor("taken_by");

            //attributes of Service Location that can't be filtered on
            RemovePropertyDescriptor("service_location_address_line_2");
            RemovePropertyDescriptor("service_location_address_cross_street");
            RemovePropertyDescriptor("service_location_alternate_contact");
            RemovePropertyDescriptor("service_location_alternate_contact_first");
            RemovePropertyDescriptor("service_location_alternate_contact_middle");
            RemovePropertyDescriptor("service_location_alternate_contact_last");
            RemovePropertyDescriptor("service_location_phone_number");

            // The audit fields are also left out of the filter list.
            RemovePropertyDescriptor("created_by");
            RemovePropertyDescriptor("created_time");
            RemovePropertyDescriptor("modified_by");
            RemovePropertyDescriptor("modified_time");

            // This runs last, so only descriptors that survived the removals above get retitled.
            UpdateTitlesForServiceLocationProperties();
        }

        /// <summary>
        /// Appends the suffixes _size1 to _size3 to the root. For example, "pickup_quantities"
        /// gives "pickup_quantities_size2".
        /// </summary>
        private void RemoveQuantitiesPropertyDescriptors(string rootPropertyIdentifier)
        {
            RemovePropertyDescriptor(rootPropertyIdentifier + "_size1");
            RemovePropertyDescriptor(rootPropertyIdentifier + "_size2");
            RemovePropertyDescriptor(rootPropertyIdentifier + "_size3");
        }

        /// <summary>
        /// Only queryable descriptors whose Name starts with "ServiceLocation" are retitled. The
        /// match uses Name, not Identifier.
        /// </summary>
        private void UpdateTitlesForServiceLocationProperties()
        {
            //Query is for service location and filterable
            foreach (EntityPropertyDescriptor d in this.Where(d =>
                    d.IsQueryable && d.Name.StartsWith("ServiceLocation")))
            {
                //construct string to query resx with - basically replacing the . in the identifier with a _
                var resourceName = string.Format("PassFilter_{0}", d.Identifier.Replace(".", "_"));
                // The resource key is "PassFilter_" plus the identifier, with each dot turned into
                // an underscore, so "a.b" looks up "PassFilter_a_b". GetString reads the current
                // UI culture.
                var resourceValue = ProjectResources.ResourceManager.GetString(resourceName);
                // GetString returns null when no resource has that name. In that case the
                // descriptor keeps its existing title.
                if (resourceValue != null)
                {
                    d.Title = resourceValue;
                }
            }
        }
    }
}
