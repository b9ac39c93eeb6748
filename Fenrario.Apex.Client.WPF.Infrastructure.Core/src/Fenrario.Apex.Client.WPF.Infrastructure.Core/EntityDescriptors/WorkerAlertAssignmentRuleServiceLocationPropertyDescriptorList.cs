/*
 * Describes the ServiceLocation properties shown for a worker alert assignment rule, as property
 * descriptors added to the inherited list in a fixed order. Field initializers build the fixed
 * descriptors, naming each one by the Name that GetProperty returns for a lambda over
 * ServiceLocation; the address lines are prefixed with a static "Address." style path. Static
 * fields are initialized before any instance field initializer runs, so that prefix is always set
 * when the address descriptors use it. The constructor then has the base class create address
 * administrative-division descriptors and a postal-code descriptor, and adds them between the
 * address lines and the fee fields. Division 2 is added only when one was produced.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Core.Models;
    using Base.SystemExtensions;
    using Common.Core.Interfaces;
    using Microsoft.Practices.Unity;
    using Resources;
    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;

    /// <summary>
    /// Класс описатель свойств сущности worker alert assignment rule service location
    /// </summary>
    public class WorkerAlertAssignmentRuleServiceLocationPropertyDescriptorList :
        EntityPropertyDescriptorList<WorkerAlertAssignmentRuleServiceLocation>
    {
        #region Fields

        /// <summary>
        /// Дескриптор свойства "Идентификатор" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor Identifier = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.Identifier).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.IdentifierTitle,
        };

        /// <summary>
        /// Дескриптор свойства "Описание" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor Description = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.Description).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.DescriptionTitle,
        };
        
        /// <summary>
        /// Путь до адреса в сущности ServiceLocation
        /// </summary>
        private static readonly string AddressPropertyPath = string.Format("{0}.", default(ServiceLocation).GetProperty(e => e.Address).Name);

        /// <summary>
        /// Дескриптор свойства "AddressLine1" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor AddressLine1 = new EntityPropertyDescriptor(
            AddressPropertyPath + default(ServiceLocation).GetProperty(l => l.Address.AddressLine1).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.ServiceLocationAddressLine1Title
        };

        /// <summary>
        /// Дескриптор свойства "AddressLine2" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor AddressLine2 = new EntityPropertyDescriptor(
            AddressPropertyPath + default(ServiceLocation).GetProperty(l => l.Address.AddressLine2).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.ServiceLocationAddressLine2Title
        };

        /// <summary>
        /// Дескриптор свойства "FixedFee" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor FixedFee = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.FixedFee).Name,
            typeof(double),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.FixedFeeTitle,
        };

        /// <summary>
        /// Дескриптор свойства "VariableFee" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor VariableFee = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.VariableFee).Name,
            typeof(double),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.VariableFeeTitle,
        };

        /// <summary>
        /// Дескриптор свойства "PhoneNumber" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor PhoneNumber = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.PhoneNumber).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.ServiceLocationPhoneNumberTitle,
        };

        /// <summary>
        /// Дескриптор свойства "LastOrderDate" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor LastOrderDate = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.LastOrderDate).Name,
            typeof(IDate),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.LastOrderDateCaption,
        };

        /// <summary>
        /// Дескриптор свойства "StandardInstructions" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor StandardInstructions = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.StandardInstructions).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.LocationStandardInstructionsTitle,
        };

        /// <summary>
        /// Дескриптор свойства "Zone" объекта "ServiceLocation"
        /// </summary>
        protected EntityPropertyDescriptor Zone = new EntityPropertyDescriptor(
            default(ServiceLocation).GetProperty(l => l.Zone).Name,
            typeof(string),
            typeof(ServiceLocation))
        {
            Title = ProjectResources.LocationZoneTitle,
        };

        #endregion // Fields

        #region Constructors
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="container">Ссылка на экземпляр зарегистрированного IoC-контейнера</param>
        /// <param name="regionContext">Контекст региона</param>
        public WorkerAlertAssignmentRuleServiceLocationPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {

            // Five slots, passed by ref to CreateAddressAdminDivisionDescriptors, which may fill
            // or replace the array. Any slot left unassigned stays null, and the lookups in the
            // first branch skip null entries.
            var addressDivisionsDescriptors = new EntityPropertyDescriptor[5];
            // The division descriptors are created under the "Address.Locality" path, the same
            // locality that the country descriptor below binds through with
            // "Address.Locality.CountryISO3Abbr".
            CreateAddressAdminDivisionDescriptors("Address.Locality", true, ref addressDivisionsDescriptors);
            // regionContext and its BusinessUnit must be non-null here, because they are
            // dereferenced to read DefaultCountry. The postal-code descriptor therefore depends on
            // the business unit's default country, and the same one is used in both branches.
            var postalCodeDescriptor = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Address.Locality", true, true);

            // Division 2 is optional. FirstOrDefault returns null when no non-null entry has the
            // identifier "address_locality_admin_division_2", and in that case the shorter list
            // without it is used.
            if (addressDivisionsDescriptors.FirstOrDefault(p => p != null && p.Identifier.Equals("address_locality_admin_division_2")) != null)
            {
                // Divisions 0, 1 and 2 are looked up with First, which throws
                // InvalidOperationException when nothing matches, so this branch needs all three
                // in the array. The country entry is a ClientPropertyDescriptor with Type set to
                // Country, created anew in each branch rather than kept in a field. Entries go in
                // this order: identifier and description, address lines, divisions, country,
                // postal code, fees, phone, last order date, instructions, zone.
                AddRange(new List<EntityPropertyDescriptor>
                {
                    Identifier,
                    Description,
                    AddressLine1,
                    AddressLine2,
                    addressDivisionsDescriptors.First(p => p != null && p.Identifier.Equals("address_locality_admin_division_0")),
                    addressDivisionsDescriptors.First(p => p != null && p.Identifier.Equals("address_locality_admin_division_1")),
                    addressDivisionsDescriptors.First(p => p != null && p.Identifier.Equals("address_locality_admin_division_2")),
                    new ClientPropertyDescriptor("country", "Country", "Address.Locality.CountryISO3Abbr", typeof(Depot))
                    {
                        Title = ProjectResources.CountryTitle,
                        Type = typeof(Country)
                    },
                    postalCodeDescriptor,
                    FixedFee,
                    VariableFee,
                    PhoneNumber,
                    LastOrderDate,
                    StandardInstructions,
                    Zone
                });
            }
            else
            {
                // Holds the same entries in the same order as the first branch, without division
                // 2. First still throws InvalidOperationException if division 0 or 1 cannot be
                // found.
                AddRange(new List<EntityPropertyDescriptor>
                {
                    Identifier,
                    Description,
                    AddressLine1,
                    AddressLine2,
                    addressDivisionsDescriptors.First(p => p.Identifier.Equals("address_locality_admin_division_0")),
                    addressDivisionsDescriptors.First(p => p.Identifier.Equals("address_locality_admin_division_1")),
                    new ClientPropertyDescriptor("country", "Country", "Address.Locality.CountryISO3Abbr", typeof(Depot))
                    {
                        Title = ProjectResources.CountryTitle,
                        Type = typeof(Country)
                    },
                    postalCodeDescriptor,
                    FixedFee,
                    VariableFee,
                    PhoneNumber,
                    LastOrderDate,
                    StandardInstructions,
                    Zone
                });
            }
        }
        #endregion
    }
}
