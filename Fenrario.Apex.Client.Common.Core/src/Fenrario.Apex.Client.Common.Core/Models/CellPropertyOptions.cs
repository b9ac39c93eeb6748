/*
 * Holds Boolean flags named after cell properties, plus a nested
 * EquipmentTypeRestrictionPropertyOptions object, and exchanges them through data-contract
 * serialization. Each public flag reads and writes its own private field, except DeliveryDays,
 * which forwards to DayOfWeekFlags_DeliveryDays so both names share one stored value. Flags
 * default to false and the nested options object to null until a caller sets them. Nothing here
 * checks or combines values.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Media;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The contract name and namespace are given explicitly, so the data-contract serializer keeps
    /// matching messages after a class rename. Changing either string stops older peers from
    /// recognizing the contract.
    /// </summary>
    [DataContract(Name="CellPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class CellPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>
        /// EmitDefaultValue is left at its default of true, so each data member is written even
        /// when false. A member missing from an incoming message leaves its field at false.
        /// </summary>
        [DataMember()]
        public Boolean Area
        {
            get { return _Area; }
            set { _Area = value; }
        }
        /// <summary>
        /// Binary serialization works on fields and ignores the properties, so OptionalField
        /// matters only there: a stream without this field loads with false instead of failing.
        /// </summary>
        [OptionalField]
        private Boolean _Area;
        [DataMember()]
        public Boolean Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        [OptionalField]
        private Boolean _Color;
        [DataMember()]
        public Boolean DayOfWeekFlags_DeliveryDays
        {
            get { return _DayOfWeekFlags_DeliveryDays; }
            set { _DayOfWeekFlags_DeliveryDays = value; }
        }
        [OptionalField]
        private Boolean _DayOfWeekFlags_DeliveryDays;
        [DataMember()]
        public Boolean Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        [OptionalField]
        private Boolean _Description;
        [DataMember()]
        public Boolean EquipmentAssignments
        {
            get { return _EquipmentAssignments; }
            set { _EquipmentAssignments = value; }
        }
        [OptionalField]
        private Boolean _EquipmentAssignments;
        [DataMember()]
        public Boolean EquipmentEntityKey
        {
            get { return _EquipmentEntityKey; }
            set { _EquipmentEntityKey = value; }
        }
        [OptionalField]
        private Boolean _EquipmentEntityKey;
        [DataMember()]
        public Boolean EquipmentTypeRestriction
        {
            get { return _EquipmentTypeRestriction; }
            set { _EquipmentTypeRestriction = value; }
        }
        [OptionalField]
        private Boolean _EquipmentTypeRestriction;
        /// <summary>
        /// Holds nested per-property options for the equipment type restriction and stays null
        /// unless assigned, so readers must check for null before dereferencing. It is independent
        /// of the EquipmentTypeRestriction flag above; setting one does not set the other.
        /// </summary>
        [DataMember()]
        public EquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionOptions
        {
            get { return _EquipmentTypeRestrictionOptions; }
            set { _EquipmentTypeRestrictionOptions = value; }
        }
        [OptionalField]
        private EquipmentTypeRestrictionPropertyOptions _EquipmentTypeRestrictionOptions;
        [DataMember()]
        public Boolean Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }
        [OptionalField]
        private Boolean _Identifier;
        [DataMember()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        [OptionalField]
        private Boolean _IsDeleted;
        [DataMember()]
        public Boolean MaxRoutes
        {
            get { return _MaxRoutes; }
            set { _MaxRoutes = value; }
        }
        [OptionalField]
        private Boolean _MaxRoutes;
        [DataMember()]
        public Boolean MaxTimeOverride
        {
            get { return _MaxTimeOverride; }
            set { _MaxTimeOverride = value; }
        }
        [OptionalField]
        private Boolean _MaxTimeOverride;
        [DataMember()]
        public Boolean MaxTravelTimeOverride
        {
            get { return _MaxTravelTimeOverride; }
            set { _MaxTravelTimeOverride = value; }
        }
        [OptionalField]
        private Boolean _MaxTravelTimeOverride;
        [DataMember()]
        public Boolean Precedence
        {
            get { return _Precedence; }
            set { _Precedence = value; }
        }
        [OptionalField]
        private Boolean _Precedence;
        [DataMember()]
        public Boolean PreferredTimeOverride
        {
            get { return _PreferredTimeOverride; }
            set { _PreferredTimeOverride = value; }
        }
        [OptionalField]
        private Boolean _PreferredTimeOverride;
        [DataMember()]
        public Boolean RouteId
        {
            get { return _RouteId; }
            set { _RouteId = value; }
        }
        [OptionalField]
        private Boolean _RouteId;
        [DataMember()]
        public Boolean StartTimeOverride
        {
            get { return _StartTimeOverride; }
            set { _StartTimeOverride = value; }
        }
        [OptionalField]
        private Boolean _StartTimeOverride;
        [DataMember()]
        public Boolean UseWorkerEquipment
        {
            get { return _UseWorkerEquipment; }
            set { _UseWorkerEquipment = value; }
        }
        [OptionalField]
        private Boolean _UseWorkerEquipment;
        [DataMember()]
        public Boolean WorkerEntityKey
        {
            get { return _WorkerEntityKey; }
            set { _WorkerEntityKey = value; }
        }
        [OptionalField]
        private Boolean _WorkerEntityKey;
        /// <summary>
        /// DeliveryDays has no field of its own. Both accessors go through
        /// DayOfWeekFlags_DeliveryDays, so setting either name changes the other. Both are emitted
        /// as separate data members with the same value. If a message carries both, the one read
        /// last wins. In the serializer's default alphabetical member order that is DeliveryDays,
        /// because "Da" sorts before "De".
        /// </summary>
        [DataMember()]
        public Boolean DeliveryDays
        {
            get { return DayOfWeekFlags_DeliveryDays; }
            set { DayOfWeekFlags_DeliveryDays = value; }
        }
    }
}
