using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="RecalculateRoutesJobDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class RecalculateRoutesJobDetail : DataTransferObject
    {
        [OptionalField()]
        private TransferErrorCode ErrorCodeField;

        [OptionalField()]
        private long RouteEntityKeyField;

        [OptionalField()]
        private bool RouteIsModifiedField;

        [DataMemberAttribute()]
        public TransferErrorCode ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                this.ErrorCodeField = value;
            }
        }

        [DataMemberAttribute()]
        public long RouteEntityKey
        {
            get
            {
                return this.RouteEntityKeyField;
            }
            set
            {
                this.RouteEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public bool RouteIsModified
        {
            get
            {
                return this.RouteIsModifiedField;
            }
            set
            {
                this.RouteIsModifiedField = value;
            }
        }
    }
}
