using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Contains the parameter settings for the Finalize methods that are found in the 
    /// <see cref="ITerritoryExecutiveProxy"/> and <see cref="IPassExecutiveProxy"/>.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RoutingParameters", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RoutingParameters : DataTransferObject
    {
        #region Constants

        public static readonly PassProcessingType PassProcessingTypeCompareAndUseBest = PassProcessingType.CompareAndUseBest;
        public static readonly PassProcessingType PassProcessingTypeUseAll = PassProcessingType.UseAll;
        public static readonly IgnoreFlags IgnoreFlagsNone = IgnoreFlags.None;
        public static readonly IgnoreFlags IgnoreFlagsRequiredOrigin = IgnoreFlags.RequiredOrigin;
        public static readonly IgnoreFlags IgnoreFlagsLocationEquipmentTypeRestrictions = IgnoreFlags.LocationEquipmentTypeRestrictions;
        public static readonly IgnoreFlags IgnoreFlagsPreferredRouteId = IgnoreFlags.PreferredRouteId;
        public static readonly IgnoreFlags IgnoreFlagsPriority = IgnoreFlags.Priority;
        public static readonly IgnoreFlags IgnoreFlagsAllowedDeliveryDays = IgnoreFlags.AllowedDeliveryDays;
        public static readonly IgnoreFlags IgnoreFlagsOrderBeginDate = IgnoreFlags.OrderBeginDate;
        public static readonly IgnoreFlags IgnoreFlagsOrderEndDate = IgnoreFlags.OrderEndDate;
        public static readonly IgnoreFlags IgnoreFlagsLocationWorkerRestrictions = IgnoreFlags.LocationWorkerRestrictions; 
        public static readonly IgnoreFlags IgnoreFlagsAll = IgnoreFlags.All;

        #endregion

        #region Fields

        [OptionalField]
        private bool AdvancedPreferSeedByFarthestField;
        [OptionalField]
        private bool AdvancedStreetNetworkOptimizeField;
        [OptionalField]
        private bool AdvancedStreetNetworkSeedSelectionField;
        [OptionalField]
        private bool ConsiderOnlyMyOrdersField;
        [OptionalField]
        private bool FixOrderToDateField;
        [OptionalField]
        private string IgnoreFlags_IgnoreConstraintsField;
        [OptionalField]
        private bool IgnoreOrderRestrictivenessField;
        [OptionalField]
        private bool IgnoreOrderUrgencyField;
        [OptionalField]
        private long[] PassEntityKeysField;
        [OptionalField]
        private string PassProcessingType_PassProcessingModeField;
        [OptionalField]
        private bool RouteModifiedOrdersField;
        [OptionalField]
        private bool UnassignUnlockedStopsField;

        #endregion

        #region Public properties

        [DataMember]
        public bool AdvancedPreferSeedByFarthest
        {
            get { return this.AdvancedPreferSeedByFarthestField; }
            set { this.AdvancedPreferSeedByFarthestField = value; }
        }

        [DataMember]
        public bool AdvancedStreetNetworkOptimize
        {
            get { return this.AdvancedStreetNetworkOptimizeField; }
            set { this.AdvancedStreetNetworkOptimizeField = value; }
        }

        [DataMember]
        public bool AdvancedStreetNetworkSeedSelection
        {
            get { return this.AdvancedStreetNetworkSeedSelectionField; }
            set { this.AdvancedStreetNetworkSeedSelectionField = value; }
        }

        [DataMember]
        public bool ConsiderOnlyMyOrders
        {
            get { return this.ConsiderOnlyMyOrdersField; }
            set { this.ConsiderOnlyMyOrdersField = value; }
        }

        [DataMember]
        public bool FixOrderToDate
        {
            get { return this.FixOrderToDateField; }
            set { this.FixOrderToDateField = value; }
        }

        [DataMember]
        public string IgnoreFlags_IgnoreConstraints
        {
            get { return this.IgnoreFlags_IgnoreConstraintsField; }
            set { this.IgnoreFlags_IgnoreConstraintsField = value; }
        }

        [DataMember]
        public bool IgnoreOrderRestrictiveness
        {
            get { return this.IgnoreOrderRestrictivenessField; }
            set { this.IgnoreOrderRestrictivenessField = value; }
        }

        [DataMember]
        public bool IgnoreOrderUrgency
        {
            get { return this.IgnoreOrderUrgencyField; }
            set { this.IgnoreOrderUrgencyField = value; }
        }

        [DataMember]
        public long[] PassEntityKeys
        {
            get { return this.PassEntityKeysField; }
            set { this.PassEntityKeysField = value; }
        }

        [DataMember]
        public string PassProcessingType_PassProcessingMode
        {
            get { return this.PassProcessingType_PassProcessingModeField; }
            set { this.PassProcessingType_PassProcessingModeField = value; }
        }

        [DataMember]
        public bool RouteModifiedOrders
        {
            get { return this.RouteModifiedOrdersField; }
            set { this.RouteModifiedOrdersField = value; }
        }

        [DataMember]
        public bool UnassignUnlockedStops
        {
            get { return this.UnassignUnlockedStopsField; }
            set { this.UnassignUnlockedStopsField = value; }
        }

        [DataMember]
        public IgnoreFlags IgnoreConstraints
        {
            get
            {
                IgnoreFlags ignoreConstraints;
                Enum.TryParse(this.IgnoreFlags_IgnoreConstraints, out ignoreConstraints);
                return ignoreConstraints;
            }
            set
            {
                this.IgnoreFlags_IgnoreConstraints = value.ToString();
            }
        }

        [DataMember]
        public PassProcessingType PassProcessingMode
        {
            get
            {
                PassProcessingType passProcessingMode;
                Enum.TryParse(this.PassProcessingType_PassProcessingMode, out passProcessingMode);
                return passProcessingMode;
            }
            set 
            {
                this.PassProcessingType_PassProcessingMode = value.ToString();
            }
        }
        #endregion

        #region Public methods

        public static IgnoreFlags GetDefaultIgnoreFlags()
        {
            return IgnoreFlags.None;
        }

        #endregion

        #region Nested types

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Flags]
        [DataContract(Name = "RoutingParameters.IgnoreFlags", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum IgnoreFlags : long
        {
            [EnumMember]
            None = 0L,
            [EnumMember]
            RequiredOrigin = 1L,
            [EnumMember]
            LocationEquipmentTypeRestrictions = 2L,
            [EnumMember]
            PreferredRouteId = 4L,
            [EnumMember]
            Priority = 8L,
            [EnumMember]
            AllowedDeliveryDays = 16L,
            [EnumMember]
            OrderBeginDate = 32L,
            [EnumMember]
            OrderEndDate = 64L,
            [EnumMember]
            LocationWorkerRestrictions = 128L,
            [EnumMember]
            All = 1023L,
            [EnumMember]
            Date = 256L,
            [EnumMember]
            IntertDate = 512L,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "RoutingParameters.PassProcessingType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum PassProcessingType : int
        {
            [EnumMember]
            CompareAndUseBest = 0,
            [EnumMember]
            UseAll = 1,
        }

        #endregion
    }
}
