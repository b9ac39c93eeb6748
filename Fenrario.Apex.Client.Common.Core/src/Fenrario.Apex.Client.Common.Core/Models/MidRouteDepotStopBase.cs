using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "MidRouteDepotStop", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class MidRouteDepotStop : Stop, IEntityTypeAttributesAware, IMappablePoint, IMappable
    {
        [OptionalField]
        private long? CellEntityKeyField;
        [OptionalField]
        private Address DepotAddressField;
        [OptionalField]
        private Coordinate DepotCoordinateField;
        [OptionalField]
        private string DepotDescriptionField;
        [OptionalField]
        private long DepotEntityKeyField;
        [OptionalField]
        private string DepotIdentifierField;
        [OptionalField]
        private ServiceAreaBase DepotServiceAreaOverrideField;
        [OptionalField]
        private Distance DepotServiceRadiusOverrideField;
        [OptionalField]
        private string GeocodeAccuracy_DepotGeocodeAccuracyField;
        [OptionalField]
        private string GeocodeAttentionReason_DepotGeocodeAttentionReasonField;
        [OptionalField]
        private string GeocodeMethod_DepotGeocodeMethodField;
        [OptionalField]
        private string LoadAction_LoadActionField;
        [OptionalField]
        private Quantities PlannedRunningQuantityAfterField;
        [OptionalField]
        private TimeSpan? ReloadTimeOverrideField;
        [OptionalField]
        private Quantities RunningQuantityAfterField;
        [OptionalField]
        private Quantities TotalDeliveryQuantitiesField;
        [OptionalField]
        private double? TotalFeeField;
        [OptionalField]
        private Quantities TotalPickupQuantitiesField;
        [OptionalField]
        private Quantities TotalPlannedDeliveryQuantitiesField;
        [OptionalField]
        private double? TotalPlannedFeeField;
        [OptionalField]
        private Quantities TotalPlannedPickupQuantitiesField;

        [DataMember]
        public long? CellEntityKey
        {
            get { return CellEntityKeyField; }
            set { CellEntityKeyField = value; }
        }

        [DataMember]
        public Address DepotAddress
        {
            get { return DepotAddressField; }
            set { DepotAddressField = value; }
        }

        [DataMember]
        public Coordinate DepotCoordinate
        {
            get { return DepotCoordinateField; }
            set { DepotCoordinateField = value; }
        }

        [DataMember]
        public string DepotDescription
        {
            get { return DepotDescriptionField; }
            set { DepotDescriptionField = value; }
        }

        [DataMember]
        public long DepotEntityKey
        {
            get { return DepotEntityKeyField; }
            set { DepotEntityKeyField = value; }
        }

        [DataMember]
        public string DepotIdentifier
        {
            get { return DepotIdentifierField; }
            set { DepotIdentifierField = value; }
        }

        [DataMember]
        public ServiceAreaBase DepotServiceAreaOverride
        {
            get { return DepotServiceAreaOverrideField; }
            set { DepotServiceAreaOverrideField = value; }
        }

        [DataMember]
        public Distance DepotServiceRadiusOverride
        {
            get { return DepotServiceRadiusOverrideField; }
            set { DepotServiceRadiusOverrideField = value; }
        }

        [DataMember]
        public string GeocodeAccuracy_DepotGeocodeAccuracy
        {
            get { return GeocodeAccuracy_DepotGeocodeAccuracyField; }
            set { GeocodeAccuracy_DepotGeocodeAccuracyField = value; }
        }

        [DataMember]
        public string GeocodeAttentionReason_DepotGeocodeAttentionReason
        {
            get { return GeocodeAttentionReason_DepotGeocodeAttentionReasonField; }
            set { GeocodeAttentionReason_DepotGeocodeAttentionReasonField = value; }
        }

        [DataMember]
        public string GeocodeMethod_DepotGeocodeMethod
        {
            get { return GeocodeMethod_DepotGeocodeMethodField; }
            set { GeocodeMethod_DepotGeocodeMethodField = value; }
        }

        [DataMember]
        public string LoadAction_LoadAction
        {
            get { return LoadAction_LoadActionField; }
            set { LoadAction_LoadActionField = value; }
        }

        [DataMember]
        public Quantities PlannedRunningQuantityAfter
        {
            get { return PlannedRunningQuantityAfterField; }
            set { PlannedRunningQuantityAfterField = value; }
        }

        [DataMember]
        public TimeSpan? ReloadTimeOverride
        {
            get { return ReloadTimeOverrideField; }
            set { ReloadTimeOverrideField = value; }
        }

        [DataMember]
        public Quantities RunningQuantityAfter
        {
            get { return RunningQuantityAfterField; }
            set { RunningQuantityAfterField = value; }
        }

        [DataMember]
        public Quantities TotalDeliveryQuantities
        {
            get { return TotalDeliveryQuantitiesField; }
            set { TotalDeliveryQuantitiesField = value; }
        }

        [DataMember]
        public double? TotalFee
        {
            get { return TotalFeeField; }
            set { TotalFeeField = value; }
        }

        [DataMember]
        public Quantities TotalPickupQuantities
        {
            get { return TotalPickupQuantitiesField; }
            set { TotalPickupQuantitiesField = value; }
        }

        [DataMember]
        public Quantities TotalPlannedDeliveryQuantities
        {
            get { return TotalPlannedDeliveryQuantitiesField; }
            set { TotalPlannedDeliveryQuantitiesField = value; }
        }

        [DataMember]
        public double? TotalPlannedFee
        {
            get { return TotalPlannedFeeField; }
            set { TotalPlannedFeeField = value; }
        }

        [DataMember]
        public Quantities TotalPlannedPickupQuantities
        {
            get { return TotalPlannedPickupQuantitiesField; }
            set { TotalPlannedPickupQuantitiesField = value; }
        }

        [DataMember]
        public GeocodeAccuracy DepotGeocodeAccuracy
        {
            get
            {
                GeocodeAccuracy accuracy;
                Enum.TryParse<GeocodeAccuracy>(GeocodeAccuracy_DepotGeocodeAccuracy, out accuracy);
                return accuracy;
            }
            set { GeocodeAccuracy_DepotGeocodeAccuracy = value.ToString(); }
        }

        [DataMember]
        public GeocodeAttentionReason DepotGeocodeAttentionReason
        {
            get
            {
                GeocodeAttentionReason reason;
                Enum.TryParse<GeocodeAttentionReason>(GeocodeAttentionReason_DepotGeocodeAttentionReason, out reason);
                return reason;
            }
            set { GeocodeAttentionReason_DepotGeocodeAttentionReason = value.ToString(); }
        }

        [DataMember]
        public GeocodeMethod DepotGeocodeMethod
        {
            get
            {
                GeocodeMethod method;
                Enum.TryParse<GeocodeMethod>(GeocodeMethod_DepotGeocodeMethod, out method);
                return method;
            }
            set { GeocodeMethod_DepotGeocodeMethod = value.ToString(); }
        }

        [DataMember]
        public LoadAction LoadAction
        {
            get
            {
                LoadAction action;
                Enum.TryParse<LoadAction>(LoadAction_LoadAction, out action);
                return action;
            }
            set { LoadAction_LoadAction = value.ToString(); }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.MidRouteDepotEntityTitlePlural,
            TitleSingular = ProjectResources.MidRouteDepotEntityTitleSingular,
            IconImageSmall = ProjectResources.ReloadDepotIconImage,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        public virtual Bitmap SmallImageIcon
        {
            get { return EntityTypeAttributes.IconImageSmall; }
        }

        public static HourMinuteStringValidationRule ReloadTimeOverrideValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.ReloadTimeOverrideTitle
        };

        public static StringValidationRule DepotAddressAddressLine1Validator = Address.AddressLine1Validator;

        public static StringValidationRule DepotAddressAddressLine2Validator = Address.AddressLine1Validator;

        public static StringValidationRule DepotAddressCrossStreetValidator = Address.CrossStreetValidator;

        public static StringValidationRule DepotAddressLocalityPostalCodeValidator = new StringValidationRule
        {
            MaxLength = 15
        };

        public static StringValidationRule DepotAddressLocalityAdminDivision1Validator = Locality.AdminDivision1Validator;
        public static StringValidationRule DepotAddressLocalityAdminDivision2Validator = Locality.AdminDivision2Validator;
        public static StringValidationRule DepotAddressLocalityAdminDivision3Validator = Locality.AdminDivision3Validator;
        public static StringValidationRule DepotAddressLocalityAdminDivision4Validator = Locality.AdminDivision4Validator;
        public static StringValidationRule DepotAddressLocalityAdminDivision5Validator = Locality.AdminDivision5Validator;

        public static DoubleValidationRule TotalPlannedFeeValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 9999999.99,
            ValidatedProperty = ProjectResources.TotalPlannedFeeTitle,
            Precision = 2
        };

        public static DoubleValidationRule TotalFeeValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 9999999.99,
            ValidatedProperty = ProjectResources.TotalFeeTitle,
            Precision = 2
        };

        public Depot Depot
        {
            get
            {
                return Type == ClientStopType.MidRouteDepotStop
                    ? EntityLookupTool.LookupEntityByKey<Depot>(MidRouteDepotStopValue.DepotEntityKey, false, false)
                    : Type == ClientStopType.ArrivalDepotStop
                        ? EntityLookupTool.LookupEntityByKey<Depot>(ArrivalDepotStopValue.DepotEntityKey, false, false)
                        : Type == ClientStopType.DepartureDepotStop
                            ? EntityLookupTool.LookupEntityByKey<Depot>(DepartureDepotStopValue.DepotEntityKey, false, false)
                            : null;
            }
            set
            {
                DepotEntityKey = value.EntityKey;
                Location = value;
                RaisePropertyChanged("Depot");
            }
        }

        public string LocalizedLoadAction => LoadAction.ToLocalizedString();

        public override string ToString()
        {
            return Depot != null 
                ? String.Format(ProjectResources.MidRouteDepotDescriptorFormat, Depot) 
                : EntityTypeAttributes.TitleSingular;
        }

        public override string MapDescription { get { return ToString(); } }
    }
}
