/*
 * Defines the columns and fields for equipment entities as a fixed set of property descriptors,
 * each tying a snake_case key to an Equipment property with a resource title, a value type and
 * display flags. The constructor builds the list, passes it to the base class's Initialize with a
 * newly built save-options object, and only afterwards removes the telematics-device descriptor
 * when the user lacks the telematics permission. Both permission checks, compliance and
 * telematics, are read once while the list is built, so a permission change only shows up in a
 * list built later. The telematics descriptor is a single static object that every instance puts
 * into its list.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Grid;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Related entities (equipment type, buddy equipment, depot, preferred worker, manufacturer,
    /// telematics device) use RelatedEntityPropertyDescriptor, with a renderer interface as display
    /// template type and describer properties keyed by the Equipment property name. Plain values
    /// use EntityPropertyDescriptor. Preferred worker takes its describer properties from
    /// CompositeModelDescriber rather than EntityDescriber.
    /// </summary>
    public class EquipmentPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<Common.Core.Models.Equipment>
    {
        /// <summary>
        /// Held per instance and filled only in the constructor; this same list object is what
        /// Initialize receives.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors;
        
        /// <summary>
        /// The container and region context go straight to the base constructor. The body then
        /// relies on static state: the two UserPermissions flags and the shared telematics
        /// descriptor, whose static initializer has run before any constructor can read it.
        /// </summary>
        public EquipmentPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext): base(container, regionContext)
        {
            // Manufactured date appears twice under the key "manufactured_date". One is a
            // ClientPropertyDescriptor that shows DisplayManufacturedDate as a string, takes
            // ManufacturedDate as its third argument and has mass edit off. The other is an
            // EntityPropertyDescriptor typed DateTime? that is hidden from both the list view and
            // plot info. The compliance entry's ListViewDisplay is fixed here: Always if
            // UserPermissions.HasCompliance is true at this moment, otherwise Never. IsActive is
            // pinned to the grid's left edge through FixedStyle.Left. The odometer format comes
            // from the Equipment odometer validator's expression.
            _propertyDescriptors = new List<EntityPropertyDescriptor>
                                   {
                                       CreateIdentifierPropertyDescriptor(),
                                       CreateDescriptionPropertyDescriptor(),
                                       new RelatedEntityPropertyDescriptor("equipment_type", "EquipmentType", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.EquipmentTypeTitle,
                                           Type = typeof(Common.Core.Models.EquipmentType),
                                           DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.EquipmentType>),
                                           DescriberProperties = EntityDescriber.GetDescriberProperties<Common.Core.Models.EquipmentType>("EquipmentType")
                                       },
                                       new EntityPropertyDescriptor("compliance_entity_type", "ComplianceEntityType", typeof(Common.Core.Models.Equipment))
                                       {
                                           AllowGrouping = true,
                                           AllowMassEdit = false,
                                           Title = Common.Core.Resources.ProjectResources.ComplianceEntityTypeTitle,
                                           Type = typeof(string),
                                           ListViewDisplay = Common.Core.Models.UserPermissions.HasCompliance ? DisplayMode.Always : DisplayMode.Never
                                       },
                                       new RelatedEntityPropertyDescriptor("buddy_equipment", "BuddyEquipment", typeof(Common.Core.Models.Equipment))
                                           {
                                               Title = ProjectResources.BuddyEquipmentTitle,
                                               Type = typeof(Common.Core.Models.Equipment),
                                               AllowGrouping = true,
                                               DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.Equipment>),
                                               DescriberProperties = EntityDescriber.GetDescriberProperties<Common.Core.Models.Equipment>("BuddyEquipment"),
                                           },
                                       new RelatedEntityPropertyDescriptor("depot", "Depot", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.DepotTitle,
                                           Type = typeof(Common.Core.Models.Depot),
                                           DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.Depot>),
                                           DescriberProperties = EntityDescriber.GetDescriberProperties<Common.Core.Models.Depot>("Depot")
                                       },
                                       new RelatedEntityPropertyDescriptor("preferred_worker", "PreferredWorker", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.PreferredWorkerTitle,
                                           Type = typeof(Common.Core.Models.Worker),
                                           AllowGrouping = true,
                                           DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.Worker>),
                                           DescriberProperties = CompositeModelDescriber.GetDescriberProperties<Common.Core.Models.Worker>("PreferredWorker")
                                       },
                                       _telematicsDevicePropertyDescriptor,
                                       new EntityPropertyDescriptor("is_active", "IsActive", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.ActiveCaption,
                                           Type = typeof(bool),
                                           ListViewLockMode = FixedStyle.Left
                                       },
                                       new EntityPropertyDescriptor("odometer_display", "OdometerDisplay", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.OdometerDisplayTitle,
                                           Type = typeof(double?),
                                           FormatExpression = Common.Core.Models.Equipment.OdometerDisplayValidator.Expression,
                                           AllowGrouping = true
                                       },
                                       new RelatedEntityPropertyDescriptor("manufacturer", "EquipmentManufacturer", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.ManufacturerTitle,
                                           Type = typeof(Common.Core.Models.EquipmentManufacturer),
                                           DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.EquipmentManufacturer>),
                                           DescriberProperties = EntityDescriber.GetDescriberProperties<Common.Core.Models.EquipmentManufacturer>("EquipmentManufacturer")
                                       },
                                       new ClientPropertyDescriptor("manufactured_date", "DisplayManufacturedDate", "ManufacturedDate", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.ManufacturedDateTitle,
                                           Type = typeof(string),
                                           AllowMassEdit = false
                                       },
                                       new EntityPropertyDescriptor("manufactured_date", "ManufacturedDate", typeof(Common.Core.Models.Equipment))
                                       {
                                           Title = ProjectResources.ManufacturedDateTitle,
                                           Type = typeof(System.DateTime?),
                                           ListViewDisplay = DisplayMode.Never,
                                           PlotInfoDisplay = DisplayMode.Never
                                       },
                                       new EntityPropertyDescriptor("model", "Model", typeof(string))
                                       {
                                           Title = ProjectResources.ModelTitle,
                                           Type = typeof(string)
                                       },
                                       new EntityPropertyDescriptor("model_year", "ModelYear", typeof(string))
                                       {
                                           Title = ProjectResources.ModelYearTitle,
                                           Type = typeof(string)
                                       },
                                       new EntityPropertyDescriptor("vehicle_identification_number", "VehicleIdentificationNumber", typeof(string))
                                       {
                                           Title = ProjectResources.VehicleIdentificationNumberTitle,
                                           Type = typeof(string),
                                           AllowMassEdit = false
                                       },
                                       new EntityPropertyDescriptor("license_plate_number", "LicensePlateNumber", typeof(string))
                                       {
                                           Title = ProjectResources.LicensePlateNumberTitle,
                                           Type = typeof(string),
                                           AllowMassEdit = false
                                       },
                                       new EntityPropertyDescriptor("leased", "Leased", typeof(bool))
                                       {
                                           Title = ProjectResources.LeasedTitle,
                                           Type = typeof(bool)
                                       },
                                       new EntityPropertyDescriptor("leased_date", "LeasedDate", typeof(System.DateTime))
                                       {
                                           Title = ProjectResources.LeasedDateTitle,
                                           Type = typeof(System.DateTime)
                                       },
                                       new EntityPropertyDescriptor("owned_by", "OwnedBy", typeof(string))
                                       {
                                           Title = ProjectResources.OwnedByTitle,
                                           Type = typeof(string)
                                       },
                                       new EntityPropertyDescriptor("first_date_operated_by_carrier", "FirstDateOperatedByCarrier", typeof(System.DateTime))
                                       {
                                           Title = ProjectResources.FirstDateOperatedByCarrierTitle,
                                           Type = typeof(System.DateTime)
                                       },
                                       new EntityPropertyDescriptor("last_date_operated_by_carrier", "LastDateOperatedByCarrier", typeof(System.DateTime))
                                       {
                                           Title = ProjectResources.LastDateOperatedByCarrierTitle,
                                           Type = typeof(System.DateTime)
                                       }
                                   };

            // Runs after the list is complete and before the telematics check, so Initialize
            // receives every descriptor, telematics included. Reading _savePropertyOptions here
            // builds one new options object for this call.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);

            // The check runs after Initialize. Without the telematics permission, the entry added
            // above is taken out of this list again. With the permission, it stays.
            if (!UserPermissions.HasTelematics)
            {
                // Remove is given the very static object that was placed in the list, so it
                // targets that exact entry and not just one that looks the same.
                Remove(_telematicsDevicePropertyDescriptor);
            }
        }

        /// <summary>
        /// Builds a new EquipmentPropertyOptions on every read instead of caching one, and the
        /// constructor reads it once. The result is whatever EnableAllProperties sets, with
        /// QuavitecVehicleSid and BrimetoLastSyncTime then set to false.
        /// </summary>
        private EquipmentPropertyOptions _savePropertyOptions
        {
            get
            {
                EquipmentPropertyOptions propertyOptions = new EquipmentPropertyOptions();
                // Must come before the two assignments below. Calling it after them could switch
                // the two flags back on.
                propertyOptions.EnableAllProperties();
                // These two are the only options this file turns off, and it does so after
                // everything has been enabled.
                propertyOptions.QuavitecVehicleSid = false;
                propertyOptions.BrimetoLastSyncTime = false;
                return propertyOptions;
            }
        }

        /// <summary>
        /// Static readonly, so one descriptor is created for the type and the same reference goes
        /// into every instance's list. It is kept in a field, unlike the other entries, so that the
        /// constructor can name it again when calling Remove. Mass edit is off for it, as it is for
        /// VIN and license plate.
        /// </summary>
        private static readonly RelatedEntityPropertyDescriptor _telematicsDevicePropertyDescriptor = new RelatedEntityPropertyDescriptor("telematics_device", "TelematicsDevice", typeof(Common.Core.Models.Equipment))
        {
            Title = ProjectResources.TelematicsDeviceTitle,
            Type = typeof(Common.Core.Models.TelematicsDevice),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Common.Core.Models.TelematicsDevice>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Common.Core.Models.TelematicsDevice>("TelematicsDevice"),
            AllowMassEdit = false
        };
    }
}
