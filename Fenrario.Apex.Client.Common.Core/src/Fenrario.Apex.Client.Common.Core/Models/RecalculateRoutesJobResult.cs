using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="RecalculateRoutesJobResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class RecalculateRoutesJobResult : DataTransferObject
    {
        [OptionalField()]
        private RecalculateRoutesJobDetail[] DetailsField;
        [OptionalField()]
        private int RoutesFailedField;
        [OptionalField()]
        private int RoutesTotalField;

        [DataMemberAttribute()]
        public RecalculateRoutesJobDetail[] Details
        {
            get
            {
                return this.DetailsField;
            }
            set
            {
                this.DetailsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int RoutesFailed
        {
            get
            {
                return this.RoutesFailedField;
            }
            set
            {
                this.RoutesFailedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int RoutesTotal
        {
            get
            {
                return this.RoutesTotalField;
            }
            set
            {
                this.RoutesTotalField = value;
            }
        }
    }
}
