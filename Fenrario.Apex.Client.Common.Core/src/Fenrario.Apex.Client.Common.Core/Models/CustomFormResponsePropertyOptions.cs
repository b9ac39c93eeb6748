/*
 * Holds Boolean flags named after the keys and identifiers of a custom form, equipment, line item,
 * order, route, stop and worker, plus flags for responses and performed-at, and exchanges them as
 * a data contract. A nested FormControlResponsePropertyOptions object carries separate options for
 * the responses. PerformedAt is an alias that forwards to PerformedAt_PerformedAt, so the two
 * names share one stored flag. Every other flag has its own field and defaults to false.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name="CustomFormResponsePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class CustomFormResponsePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>
        /// Most related items have a key flag and an identifier flag, and each pair uses two
        /// independent fields, so enabling a key does not enable its identifier.
        /// </summary>
        [DataMember()]
        public Boolean CustomFormEntityKey
        {
            get { return _CustomFormEntityKey; }
            set { _CustomFormEntityKey = value; }
        }
        [OptionalField]
        private Boolean _CustomFormEntityKey;
        [DataMember()]
        public Boolean CustomFormIdentifier
        {
            get { return _CustomFormIdentifier; }
            set { _CustomFormIdentifier = value; }
        }
        [OptionalField]
        private Boolean _CustomFormIdentifier;
        [DataMember()]
        public Boolean EquipmentEntityKey
        {
            get { return _EquipmentEntityKey; }
            set { _EquipmentEntityKey = value; }
        }
        [OptionalField]
        private Boolean _EquipmentEntityKey;
        [DataMember()]
        public Boolean EquipmentIdentifier
        {
            get { return _EquipmentIdentifier; }
            set { _EquipmentIdentifier = value; }
        }
        [OptionalField]
        private Boolean _EquipmentIdentifier;
        [DataMember()]
        public Boolean LineItemEntityKey
        {
            get { return _LineItemEntityKey; }
            set { _LineItemEntityKey = value; }
        }
        [OptionalField]
        private Boolean _LineItemEntityKey;
        [DataMember()]
        public Boolean LineItemIdentifier
        {
            get { return _LineItemIdentifier; }
            set { _LineItemIdentifier = value; }
        }
        [OptionalField]
        private Boolean _LineItemIdentifier;
        [DataMember()]
        public Boolean OrderEntityKey
        {
            get { return _OrderEntityKey; }
            set { _OrderEntityKey = value; }
        }
        [OptionalField]
        private Boolean _OrderEntityKey;
        [DataMember()]
        public Boolean OrderIdentifier
        {
            get { return _OrderIdentifier; }
            set { _OrderIdentifier = value; }
        }
        [OptionalField]
        private Boolean _OrderIdentifier;
        /// <summary>
        /// This backing flag is shared with the PerformedAt alias at the end of the class, so
        /// writes through either name land here.
        /// </summary>
        [DataMember()]
        public Boolean PerformedAt_PerformedAt
        {
            get { return _PerformedAt_PerformedAt; }
            set { _PerformedAt_PerformedAt = value; }
        }
        [OptionalField]
        private Boolean _PerformedAt_PerformedAt;
        [DataMember()]
        public Boolean Responses
        {
            get { return _Responses; }
            set { _Responses = value; }
        }
        [OptionalField]
        private Boolean _Responses;
        /// <summary>
        /// These nested options are null until assigned and are independent of the Responses flag,
        /// so a caller can set one without the other. Readers must allow for null.
        /// </summary>
        [DataMember()]
        public FormControlResponsePropertyOptions ResponsesOptions
        {
            get { return _ResponsesOptions; }
            set { _ResponsesOptions = value; }
        }
        [OptionalField]
        private FormControlResponsePropertyOptions _ResponsesOptions;
        [DataMember()]
        public Boolean RouteEntityKey
        {
            get { return _RouteEntityKey; }
            set { _RouteEntityKey = value; }
        }
        [OptionalField]
        private Boolean _RouteEntityKey;
        [DataMember()]
        public Boolean RouteIdentifier
        {
            get { return _RouteIdentifier; }
            set { _RouteIdentifier = value; }
        }
        [OptionalField]
        private Boolean _RouteIdentifier;
        /// <summary>
        /// StopEntityKey has no matching identifier flag, unlike the other related items in this
        /// class.
        /// </summary>
        [DataMember()]
        public Boolean StopEntityKey
        {
            get { return _StopEntityKey; }
            set { _StopEntityKey = value; }
        }
        [OptionalField]
        private Boolean _StopEntityKey;
        [DataMember()]
        public Boolean WorkerEntityKey
        {
            get { return _WorkerEntityKey; }
            set { _WorkerEntityKey = value; }
        }
        [OptionalField]
        private Boolean _WorkerEntityKey;
        [DataMember()]
        public Boolean WorkerIdentifier
        {
            get { return _WorkerIdentifier; }
            set { _WorkerIdentifier = value; }
        }
        [OptionalField]
        private Boolean _WorkerIdentifier;
        /// <summary>
        /// PerformedAt is an alias with no field of its own, and both names are serialized with the
        /// same value. When a message has both, alphabetical order reads PerformedAt first because
        /// it is a prefix of the other name. The later PerformedAt_PerformedAt value then
        /// overwrites it.
        /// </summary>
        [DataMember()]
        public Boolean PerformedAt
        {
            get { return PerformedAt_PerformedAt; }
            set { PerformedAt_PerformedAt = value; }
        }
    }
}
