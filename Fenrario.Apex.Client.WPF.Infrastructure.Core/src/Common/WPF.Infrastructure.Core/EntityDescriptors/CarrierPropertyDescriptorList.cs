/*
 * Defines the columns a Carrier is described by: twelve property descriptors held in static fields
 * are gathered into a per-instance list and handed to the inherited Initialize, together with a
 * save-options object that has every property enabled. Six of them are ClientPropertyDescriptor
 * instances built from three strings. The other six are EntityPropertyDescriptor instances whose
 * paths reach into OrganizationAddress. After Initialize, the constructor drops two descriptors by
 * key, one of which, carrier_name, comes from this list. Because the descriptors are static, every
 * instance of this list holds the very same descriptor objects, so a change made to one through
 * any list is seen by all.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptor list for Carrier on the multi-region base; the constructor passes the Unity
    /// container and region context straight through to the base.
    /// </summary>
    public class CarrierPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<Carrier>
    {
        /// <summary>
        /// Instance field, so its initializer runs on each construction, after every static
        /// descriptor field below has been assigned. Making it static and placing it above them
        /// would fill it with nulls, since static initializers run in textual order. The order of
        /// entries here is the order handed to Initialize.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                        {
                                                                            _carrierName, 
                                                                            _displayName,
                                                                            _dotNumber,
                                                                            _canadianRegistrationNumber,
                                                                            _fax,
                                                                            _telephone,
                                                                            _address1,
                                                                            _address2,
                                                                            _city,
                                                                            _state,
                                                                            _country,
                                                                            _postalCode
                                                                        };

        /// <summary>
        /// C# runs the _propertyDescriptors initializer before the base constructor call, so the
        /// list is complete when the body starts.
        /// </summary>
        public CarrierPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Two-argument overload: the descriptors plus save options only, with no separate
            // retrieve options as CompartmentTypePropertyDescriptorList passes.
            Initialize(_propertyDescriptors, _savePropertyOptions);
            // Both removals come after Initialize and go by string key;
            // visible_in_regions_collection is not one of the twelve entries declared in this
            // class.
            RemovePropertyDescriptor("visible_in_regions_collection");
            // carrier_name is passed to Initialize and then removed by key, which leaves
            // display_name as the entry titled with CarrierNameTitle.
            RemovePropertyDescriptor("carrier_name");
        }

        /// <summary>
        /// Builds a new CarrierPropertyOptions on every read and enables all properties on it;
        /// nothing is cached, so each caller gets its own object.
        /// </summary>
        private CarrierPropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new CarrierPropertyOptions();
                options.EnableAllProperties();

                return options;
            }
        }

        #region EntityPropertyDescriptor definitions
        /// <summary>
        /// Static: created once for the type, so its Title is read from ProjectResources only once,
        /// when the type is initialized.
        /// </summary>
        private static EntityPropertyDescriptor 
            _carrierName = new ClientPropertyDescriptor("carrier_name", "CarrierName", "CarrierName", typeof(Carrier))
                               {
                                   Title = ProjectResources.CarrierNameTitle,
                                   Type = typeof(string)
                               };

        /// <summary>
        /// Shares the CarrierNameTitle resource with _carrierName; because the constructor removes
        /// carrier_name, this is the one of the two that stays.
        /// </summary>
        private static EntityPropertyDescriptor
            _displayName = new ClientPropertyDescriptor("display_name", "DisplayName", "DisplayName", typeof(Carrier))
                               {
                                   Title = ProjectResources.CarrierNameTitle,
                                   Type = typeof(string)
                               };

        private static EntityPropertyDescriptor
            _dotNumber = new ClientPropertyDescriptor("dot_number", "DotNumber", "DotNumber", typeof(Carrier))
                             {
                                 Title = ProjectResources.DotNumberTitle,
                                 Type = typeof(string),
                             };

        private static EntityPropertyDescriptor
            _canadianRegistrationNumber =
                new ClientPropertyDescriptor("canadian_registration_number", "CanadianRegistrationNumber", "CanadianRegistrationNumber", typeof(Carrier))
                    {
                        Title = ProjectResources.CanadianRegistrationNumberTitle,
                        Type = typeof(string),
                    };

        private static EntityPropertyDescriptor
            _fax = new ClientPropertyDescriptor("fax", "Fax", "Fax", typeof(Carrier))
                       {
                           Title = ProjectResources.FaxNumberTitle,
                           Type = typeof(string)
                       };

        private static EntityPropertyDescriptor
            _telephone = new ClientPropertyDescriptor("telephone", "Telephone", "Telephone", typeof(Carrier))
                       {
                           Title = ProjectResources.TelephoneTitle,
                           Type = typeof (string)
                       };

        /// <summary>
        /// Address descriptors use the two-string EntityPropertyDescriptor constructor with dotted
        /// paths into OrganizationAddress, keys that begin with an underscore, and PlotInfoDisplay
        /// set to AlwaysShow. Of the six, only this first line sets AllowMassEdit to false.
        /// </summary>
        private static EntityPropertyDescriptor
            _address1 = new EntityPropertyDescriptor("_address_1", "OrganizationAddress.Address1", typeof(Carrier))
                            {
                                Title = ProjectResources.AddressLine1Title,
                                PlotInfoDisplay = DisplayMode.AlwaysShow,
                                Type = typeof(string),
                                AllowMassEdit = false,
                            };

        private static EntityPropertyDescriptor
            _address2 = new EntityPropertyDescriptor("_address_2", "OrganizationAddress.Address2", typeof(Carrier))
                            {
                                Title = ProjectResources.AddressLine2Title,
                                PlotInfoDisplay = DisplayMode.AlwaysShow,
                                Type = typeof(string),
                            };

        private static EntityPropertyDescriptor
            _city = new EntityPropertyDescriptor("_city", "OrganizationAddress.City", typeof(Carrier))
                        {
                            Title = ProjectResources.CityTitle,
                            PlotInfoDisplay = DisplayMode.AlwaysShow,
                            Type = typeof(string),
                        };

        private static EntityPropertyDescriptor
            _state = new EntityPropertyDescriptor("_state", "OrganizationAddress.State", typeof(Carrier))
                         {
                             Title = ProjectResources.StateTitle,
                             PlotInfoDisplay = DisplayMode.AlwaysShow,
                             Type = typeof(string),
                         };

        /// <summary>
        /// The only address descriptor whose Type is not string: it is typed Country, while its
        /// path ends at CountryISO3Abbr.
        /// </summary>
        private static EntityPropertyDescriptor
            _country = new EntityPropertyDescriptor("_country", "OrganizationAddress.CountryISO3Abbr", typeof(Carrier))
                           {
                               Title = ProjectResources.CountryTitle,
                               PlotInfoDisplay = DisplayMode.AlwaysShow,
                               Type = typeof(Country),
                           };

        private static EntityPropertyDescriptor
            _postalCode = new EntityPropertyDescriptor("_postal_code", "OrganizationAddress.PostalCode", typeof(Carrier))
                              {
                                  Title = ProjectResources.PostalTitle,
                                  PlotInfoDisplay = DisplayMode.AlwaysShow,
                                  Type = typeof(string),
                              };
        #endregion
    }
}
