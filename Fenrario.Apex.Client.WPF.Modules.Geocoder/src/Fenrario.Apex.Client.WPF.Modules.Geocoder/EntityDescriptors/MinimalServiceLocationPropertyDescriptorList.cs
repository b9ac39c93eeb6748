/*
 * Builds a geocoder-specific ServiceLocation descriptor list. It picks a fixed subset of
 * descriptors out of the full ServiceLocationPropertyDescriptorList resolved at run time, then
 * hands that subset and a save-options object with every property enabled to the base Initialize
 * call in the constructor. Both private properties build new objects each time they are read, so
 * the constructor's single read of each yields one fresh list and one fresh options object. The
 * order of descriptors in the result follows the order of the Add calls.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.EntityDescriptors
{
    /// <summary>
    /// The ServiceLocationPropertyDescriptorList for Geocoding. It uses a minimal subset of Service Location's properties.
    /// </summary>
    public class MinimalServiceLocationPropertyDescriptorList : EntityPropertyDescriptorList<ServiceLocation>
    {

        #region PropertyDescriptors

        /// <summary>
        /// Runs one Find per identifier against the full list and adds whatever each Find returns
        /// without checking it. An identifier that no longer matches therefore changes an entry in
        /// the list rather than shortening it.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors
        {
            get
            {
                List<EntityPropertyDescriptor> propertyDescriptorList = new List<EntityPropertyDescriptor>();

                // Resolved through the static ServiceLocator instead of the injected container, so
                // ServiceLocator.Current must already be configured when this class is
                // constructed.
                ServiceLocationPropertyDescriptorList serviceLocationPropertyDescriptorList = ServiceLocator.Current.GetInstance<ServiceLocationPropertyDescriptorList>();

                //Single Value Properties
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "identifier"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "description"));

                //Single Valued
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "address_line_1"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "address_locality_admin_division_2"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "address_locality_admin_division_0"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "address_locality_postal_code"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "address_cross_street"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "localized_geocode_accuracy"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "localized_geocode_method"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "localized_geocode_attention_reason"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "coordinate"));

                //Single Valued
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "service_radius"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "phone_number"));

                //Embedded Object Valued
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "contact"));

                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "store_number"));
                propertyDescriptorList.Add(serviceLocationPropertyDescriptorList.Find(d => d.Identifier == "modified_time"));

                return propertyDescriptorList;
            }
        }
        #endregion

        #region Private variables

        /// <summary>
        /// Value has all properties enabled
        /// </summary>
        private ServiceLocationPropertyOptions _savePropertyOptions
        {
            get
            {
                // Starts from a new options instance and switches every property on, so saving
                // through this list is not limited to the descriptor subset chosen above.
                ServiceLocationPropertyOptions savePropertyOptions = new ServiceLocationPropertyOptions();
                savePropertyOptions.EnableAllProperties();

                return savePropertyOptions;
            }
        }

        #endregion

        #region Constructors

        public MinimalServiceLocationPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : 
            base(container, regionContext)
        {
            // Runs after the base constructor has received the container and region context,
            // passing the subset list, the all-enabled options and two fixed flags.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        #endregion
    }
}
