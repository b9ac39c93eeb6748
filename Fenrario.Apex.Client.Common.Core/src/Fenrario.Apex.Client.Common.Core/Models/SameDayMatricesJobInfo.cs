using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="SameDayMatricesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class SameDayMatricesJobInfo : JobInfo
    {
        [OptionalField()]
        private string SameDayMatricesStatus_StatusField;

        [DataMemberAttribute()]
        public string SameDayMatricesStatus_Status
        {
            get
            {
                return this.SameDayMatricesStatus_StatusField;
            }
            set
            {
                this.SameDayMatricesStatus_StatusField = value;
            }
        }

        [DataMemberAttribute()]
        public SameDayMatricesStatus Status
        {
            get
            {
                SameDayMatricesStatus retValue;
                Enum.TryParse<SameDayMatricesStatus>(this.SameDayMatricesStatus_Status, out retValue);
                return retValue;
            }
            set
            {
                this.SameDayMatricesStatus_Status = value.ToString();
            }
        }
    }
}
