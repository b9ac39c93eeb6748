/*
 * Holds an identifier string and an array of stop identities as a serializable data contract; each
 * property just reads or writes its own backing field.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "SplitRouteOptionsDto", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing")]
    public class SplitRouteOptionsDto : DataTransferObject
    {
        [OptionalField]
        private String IdentifierField;

        /// <summary>
        /// OptionalField lets deserialization succeed when an incoming payload lacks this member,
        /// leaving the field null.
        /// </summary>
        [OptionalField]
        private Stop.Identity[] StopIdentitiesField;

        [DataMember]
        public String Identifier
        {
            get
            {
                return IdentifierField;
            }
            set
            {
                IdentifierField = value;
            }
        }

        [DataMember]
        public Stop.Identity[] StopIdentities
        {
            get
            {
                return StopIdentitiesField;
            }
            // The array reference is stored as given, so later changes to the caller's array show
            // through this property.
            set
            {
                StopIdentitiesField = value;
            }
        }

        public SplitRouteOptionsDto() : base() { }
    }
}
