using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The base of the reason codes that a business unit keeps (why a stop or order was cancelled, a route delayed, a tender refused, ...).
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ReasonCodeBase", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(StopCancelReasonCode))]
    [KnownType(typeof(RouteTenderReasonCode))]
    [KnownType(typeof(OrderCancelReasonCode))]
    public class ReasonCodeBase : BusinessUnitBasedAggregateRootEntity
    {
        [OptionalField]
        private Color ColorField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [DataMember]
        public Color Color
        {
            get { return ColorField; }
            set { ColorField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set { IsDeletedField = value; }
        }
    }
}
