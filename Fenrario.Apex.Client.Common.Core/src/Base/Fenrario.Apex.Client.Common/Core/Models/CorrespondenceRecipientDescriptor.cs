using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CorrespondenceRecipientDescriptor", Namespace = "http://fenrario.example/apex/DataContracts/")]
    [KnownType(typeof(CorrespondenceRecipientRegionDescriptor))]
    [KnownType(typeof(CorrespondenceRecipientDepotDescriptor))]
    [KnownType(typeof(CorrespondenceRecipientRouteDescriptor))]
    [KnownType(typeof(CorrespondenceRecipientWorkerDescriptor))]
    [KnownType(typeof(CorrespondenceRecipientMailingListDescriptor))]
    public class CorrespondenceRecipientDescriptor : DomainEntity
    {
        [OptionalField]
        private bool ActiveOnlyField;

        [DataMember]
        public bool ActiveOnly
        {
            get => ActiveOnlyField;
            set => ActiveOnlyField = value;
        }
    }
}
