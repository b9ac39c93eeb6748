using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "VisibleInMultipleRegionsAggregateRootEntity")]
    [KnownType(typeof(Carrier))]
    [KnownType(typeof(Equipment))]
    [KnownType(typeof(BaseMobileDevice))]
    [KnownType(typeof(MobileDevice))]
    [KnownType(typeof(TelematicsDevice))]
    [KnownType(typeof(LocationCategory))]
    [KnownType(typeof(ContactList))]
    [KnownType(typeof(CompartmentType))]
    [KnownType(typeof(ComplianceAlert))]
    [KnownType(typeof(CorrespondenceMailingList))]
    [KnownType(typeof(ProductType))]
    [KnownType(typeof(ResourceExceptionRuleEx))]
    [KnownType(typeof(EquipmentProfile))]
    [KnownType(typeof(DiagnosticTroubleCodeEvent))]
    [KnownType(typeof(J1587TroubleCodeEvent))]
    [KnownType(typeof(J1939TroubleCodeEvent))]
    [KnownType(typeof(OBD2TroubleCodeEvent))]
    [KnownType(typeof(WorkerAlert))]
    [KnownType(typeof(PrintTemplate))]
    [KnownType(typeof(CustomForm))]
    [KnownType(typeof(ReportSchedule))]
    [KnownType(typeof(DailyReportSchedule))]
    [KnownType(typeof(MonthlyReportSchedule))]
    [KnownType(typeof(WeeklyReportSchedule))]
    [KnownType(typeof(Location))]
    [KnownType(typeof(LandmarkLocation))]
    [KnownType(typeof(MaintenanceLocation))]
    [KnownType(typeof(FuelLocation))]
    [KnownType(typeof(LayoverLocation))]
    [KnownType(typeof(RestrictedLocation))]
    [KnownType(typeof(Depot))]
    [KnownType(typeof(ServiceLocation))]
    [KnownType(typeof(OnboardCode))]
    [KnownType(typeof(PackageType))]
    [KnownType(typeof(EquipmentMaintenancePlan))]
    [KnownType(typeof(Account))]
    [KnownType(typeof(OrderClass))]
    [KnownType(typeof(SKU))]
    [KnownType(typeof(TimeWindowType))]
    [KnownType(typeof(ServiceLocationCategory))]
    [KnownType(typeof(WorkerType))]
    [KnownType(typeof(EquipmentType))]
    [KnownType(typeof(ServiceTimeType))]
    [KnownType(typeof(Worker))]
    public class VisibleInMultipleRegionsAggregateRootEntity : BusinessUnitBasedAggregateRootEntity
    {
        public static StringValidationRule CreatedInRegionValidator = new StringValidationRule { MaxLength = 128 };

        [OptionalField]
        private Int64 CreatedInRegionEntityKeyField;

        [OptionalField]
        private String PrimaryRegionDescriptionField;

        [OptionalField]
        private Nullable<Int64> PrimaryRegionEntityKeyField;

        [OptionalField]
        private String PrimaryRegionIdentifierField;

        [OptionalField]
        private Boolean PrimaryRegionIsDeletedField;

        [OptionalField]
        private String PrimaryRegionIso2CountryCodeField;

        [OptionalField]
        private Int64[] RegionEntityKeysField;

        [OptionalField]
        private Nullable<Boolean> VisibleInAllRegionsField;

        [DataMember]
        public Int64 CreatedInRegionEntityKey
        {
            get
            {
                return this.CreatedInRegionEntityKeyField;
            }
            set
            {
                this.CreatedInRegionEntityKeyField = value;
            }
        }

        /// <summary>
        /// The description of the region. This field is read only and is only valid for properties whose
        /// source entity cannot be resolved from the local cache.
        /// </summary>
        [DataMember]
        public String PrimaryRegionDescription
        {
            get
            {
                return this.PrimaryRegionDescriptionField;
            }
            set
            {
                this.PrimaryRegionDescriptionField = value;
            }
        }

        /// <summary>
        /// The PrimaryRegion to which the current Region entity belongs.
        /// </summary>
        [DataMember]
        public Nullable<Int64> PrimaryRegionEntityKey
        {
            get
            {
                return this.PrimaryRegionEntityKeyField;
            }
            set
            {
                this.PrimaryRegionEntityKeyField = value;
            }
        }

        /// <summary>
        /// The identifier of the region. This field is read only and is only valid for properties whose
        /// source entity cannot be resolved from the local cache.
        /// </summary>
        [DataMember]
        public String PrimaryRegionIdentifier
        {
            get
            {
                return this.PrimaryRegionIdentifierField;
            }
            set
            {
                this.PrimaryRegionIdentifierField = value;
            }
        }

        /// <summary>
        /// Flag indicating whether or not the PrimaryRegion of this Region entity is marked as deleted
        /// (and does not exist in the server as a non-deleted entity.) If true, the PrimaryRegionEntityKey
        /// is guaranteed only to point to a valid entity on the server once it has been deleted.
        /// This field is read only and is only valid for properties whose source entity
        /// cannot be resolved from the local cache.
        /// </summary>
        [DataMember]
        public Boolean PrimaryRegionIsDeleted
        {
            get
            {
                return this.PrimaryRegionIsDeletedField;
            }
            set
            {
                this.PrimaryRegionIsDeletedField = value;
            }
        }

        /// <summary>
        /// The the ISO2 Country Code of the Region. This field is read only and is only valid for properties whose
        /// source entity cannot be resolved from the local cache.
        /// </summary>
        [DataMember]
        public String PrimaryRegionIso2CountryCode
        {
            get
            {
                return this.PrimaryRegionIso2CountryCodeField;
            }
            set
            {
                this.PrimaryRegionIso2CountryCodeField = value;
            }
        }

        /// <summary>
        /// Associated Region entity keys to which this equipemnt is visible.
        /// </summary>
        [DataMember]
        public Int64[] RegionEntityKeys
        {
            get
            {
                return this.RegionEntityKeysField;
            }
            set
            {
                this.RegionEntityKeysField = value;
            }
        }

        /// <summary>
        /// Whether this Equipment is visible to all regions.
        /// </summary>
        [DataMember]
        public Nullable<Boolean> VisibleInAllRegions
        {
            get
            {
                return this.VisibleInAllRegionsField;
            }
            set
            {
                this.VisibleInAllRegionsField = value;                
            }
        }
        
        /// <summary>
        /// Whether this Equipment is visible to a region. If <see cref="VisibleInAllRegions"/>
        /// is true, or if <see cref="RegionEntityKeys"/> contains the entity key of 
        /// <paramref name="region"/>, this method will return true.
        /// </summary>
        /// <param name="region"><see cref="Region"/> to check visibility in.</param>
        /// <returns><c>True</c>if the Region is visibile, <c>false</c> otherwise.</returns>
        public bool IsVisibleInRegion(Region region)
        {
            // Visible in all regions
            if (this.VisibleInAllRegions ?? ShouldDefaultToVisibleInAllRegions())
            {
                return true;
            }

            if (region != null && this.RegionEntityKeys != null)
            {
                while (region != null)
                {
                    if (this.RegionEntityKeys
                        .Contains(region.EntityKey))
                    {
                        return true;
                    }
                    region = region.ParentRegion;
                }
            }
            return false;
        }

        private ObservableCollection<Region> _regions;

        /// <summary>
        /// Provides easy access to a collection of <see cref="Region"/> entities for 
        /// <see cref="RegionEntityKeys"/>.
        /// </summary>
        public ObservableCollection<Region> VisibleInRegions
        {
            get
            {
                if (_regions == null)
                {
                    _regions = new ObservableCollection<Region>();
                }
                    
                if (this.RegionEntityKeys == null)
                {
                    return _regions;
                }

                _regions.Clear();
                foreach (Int64 regionEntityKey in this.RegionEntityKeys)
                {
                    Region region = EntityLookupTool.LookupEntityByKey<Region>(regionEntityKey, false, false);
                    if (region != null)
                    {
                        _regions.Add(region);
                    }
                }
                return _regions;
            }
            set
            {
                if (_regions == null)
                {
                    _regions = new ObservableCollection<Region>();
                }
                _regions = value;

                RegionEntityKeys = _regions.Select(r => r.EntityKey).ToArray();
            }
        }

        /// <summary>
        /// Provides easy access to the <see cref="VisibleInRegions"/> entities without duplicates.
        /// </summary>
        public EntityComparableList<Region> VisibleInRegionsCollection
        {
            get
            {
                // Clear any duplicates, for whatever reason they exist.
                List<Region> uniqueRegions = new List<Region>();

                foreach (Region region in this.VisibleInRegions)
                {
                    if (uniqueRegions.Contains(region) == false)
                    {
                        uniqueRegions.Add(region);
                    }
                }
                return new EntityComparableList<Region>{ Items = uniqueRegions };
            }
            set
            {
                VisibleInRegions = new ObservableCollection<Region>(value.Items);
            }
        }

        /// <summary>
        /// Gets the Created In <see cref="Region"/> for this equipment.
        /// </summary>
        public Region CreatedInRegion
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Region>(this.CreatedInRegionEntityKey, false, false);
            }
            set
            {
                this.CreatedInRegionEntityKey = value.EntityKey;
                this.RaisePropertyChanged("CreatedInRegion");
            }
        }

        private Region _primaryRegion;
        /// <summary>
        /// Gets or sets the <see cref="Region"/> to which the current Region entity  is primaryly assigned.
        /// <seealso cref="PrimaryRegionEntityKey"/>
        /// </summary>
        public Region PrimaryRegion
        {
            get
            {
                if (this.PrimaryRegionEntityKey != null)
                {
                    if (_primaryRegion == null)
                    {
                        _primaryRegion = EntityLookupTool.LookupEntityByKey<Region>(this.PrimaryRegionEntityKey, false, false);
                        if (_primaryRegion == null)
                        {
                            _primaryRegion = new Region
                            {
                                EntityKey = this.PrimaryRegionEntityKey.Value,
                                Description = PrimaryRegionDescription,
                                Identifier = PrimaryRegionIdentifier,
                                DoNoAllowEditOnGrid = true,
                                IsDeleted = this.PrimaryRegionIsDeleted
                            };
                        }
                    }
					return _primaryRegion;
                }
                return null;
            }
            set
            {
                _primaryRegion = value;
                if (_primaryRegion != null)
                {
                    this.PrimaryRegionEntityKey = _primaryRegion.EntityKey;
                    this.PrimaryRegionIdentifier = _primaryRegion.Identifier;
                    this.PrimaryRegionDescription = _primaryRegion.Description;
                    this.PrimaryRegionIsDeleted = _primaryRegion.IsDeleted;
                }
                else
                {
                    this.PrimaryRegionEntityKey = null;
                }
                this.RaisePropertyChanged("PrimaryRegion");
            }
        }

        /// <summary>
        /// Determines whether <see cref="VisibleInAllRegions"/> should default to
        /// true or false. If true, <see cref="VisibleInAllRegions"/> property will
        /// be true by default and <see cref="IsVisibleInRegion(Region)"/> will be
        /// true for all Regions. If false, users will have to explicitly define which
        /// Regions this <see cref="Resource"/> is visibile in adding only those Regions
        /// to <see cref="VisibleInRegions"/>
        /// </summary>
        public virtual bool ShouldDefaultToVisibleInAllRegions()
        {
            return false;
        }

        /// <summary>
        /// Determines whether Primary Region should be assigned to this new entity.
        /// If true, Primary Region will be automatically assigned from business unit defined in User Context.
        /// Business logic in UI should be bypassed if required
        /// </summary>
        public virtual bool ShouldAssignPrimaryRegion()
        {
            return true;
        }
    }
}
