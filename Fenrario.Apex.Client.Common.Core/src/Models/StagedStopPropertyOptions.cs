using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StagedStopPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    public class StagedStopPropertyOptions : DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool CoordinateField;
        [OptionalField]
        private bool HasHelperField;
        [OptionalField]
        private bool IsPaidField;
        [OptionalField]
        private bool LocationCreatedInRegionIdentifierField;
        [OptionalField]
        private bool LocationDescriptionField;
        [OptionalField]
        private bool LocationIdentifierField;
        [OptionalField]
        private bool LocationTypeField;
        [OptionalField]
        private bool PlannedArrivalField;
        [OptionalField]
        private bool PlannedCostField;
        [OptionalField]
        private bool PlannedDepartureField;
        [OptionalField]
        private bool PlannedDistanceToField;
        [OptionalField]
        private bool PlannedIndexField;
        [OptionalField]
        private bool PlannedSequenceNumberField;
        [OptionalField]
        private bool StagedOrdersField;
        [OptionalField]
        private bool StagedStopQuantitiesField;
        [OptionalField]
        private bool TimeWindowVarianceField;
        [OptionalField]
        private bool TypeField;

        [DataMember]
        public bool Coordinate
        {
            get { return CoordinateField; }
            set { CoordinateField = value; }
        }

        [DataMember]
        public bool HasHelper
        {
            get { return HasHelperField; }
            set { HasHelperField = value; }
        }

        [DataMember]
        public bool IsPaid
        {
            get { return IsPaidField; }
            set { IsPaidField = value; }
        }

        [DataMember]
        public bool LocationCreatedInRegionIdentifier
        {
            get { return LocationCreatedInRegionIdentifierField; }
            set { LocationCreatedInRegionIdentifierField = value; }
        }

        [DataMember]
        public bool LocationDescription
        {
            get { return LocationDescriptionField; }
            set { LocationDescriptionField = value; }
        }

        [DataMember]
        public bool LocationIdentifier
        {
            get { return LocationIdentifierField; }
            set { LocationIdentifierField = value; }
        }

        [DataMember]
        public bool LocationType
        {
            get { return LocationTypeField; }
            set { LocationTypeField = value; }
        }

        [DataMember]
        public bool PlannedArrival
        {
            get { return PlannedArrivalField; }
            set { PlannedArrivalField = value; }
        }

        [DataMember]
        public bool PlannedCost
        {
            get { return PlannedCostField; }
            set { PlannedCostField = value; }
        }

        [DataMember]
        public bool PlannedDeparture
        {
            get { return PlannedDepartureField; }
            set { PlannedDepartureField = value; }
        }

        [DataMember]
        public bool PlannedDistanceTo
        {
            get { return PlannedDistanceToField; }
            set { PlannedDistanceToField = value; }
        }

        [DataMember]
        public bool PlannedIndex
        {
            get { return PlannedIndexField; }
            set { PlannedIndexField = value; }
        }

        [DataMember]
        public bool PlannedSequenceNumber
        {
            get { return PlannedSequenceNumberField; }
            set { PlannedSequenceNumberField = value; }
        }

        [DataMember]
        public bool StagedOrders
        {
            get { return StagedOrdersField; }
            set { StagedOrdersField = value; }
        }

        [DataMember]
        public bool StagedStopQuantities
        {
            get { return StagedStopQuantitiesField; }
            set { StagedStopQuantitiesField = value; }
        }

        [DataMember]
        public bool TimeWindowVariance
        {
            get { return TimeWindowVarianceField; }
            set { TimeWindowVarianceField = value; }
        }

        [DataMember]
        public bool Type
        {
            get { return TypeField; }
            set { TypeField = value; }
        }
    }
}
