using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TransferRegionsToBusinessUnitJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class TransferRegionsToBusinessUnitJobInfo : JobInfo
    {
        [OptionalField()]
        private long CustomerEntityKeyField;

        [OptionalField()]
        private decimal OverallPercentCompleteField;

        [OptionalField()]
        private byte[] ResultField;

        [OptionalField()]
        private decimal StagePercentCompleteField;

        [OptionalField()]
        private TransferRegionsToBusinessUnitResult TransferRegionsToBusinessUnitResultField;

        [OptionalField()]
        private string TransferRegionsToBusinessUnitStage_StageField;

        [DataMemberAttribute()]
        public long CustomerEntityKey
        {
            get
            {
                return this.CustomerEntityKeyField;
            }
            set
            {
                this.CustomerEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public decimal OverallPercentComplete
        {
            get
            {
                return this.OverallPercentCompleteField;
            }
            set
            {
                this.OverallPercentCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public byte[] Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
            }
        }

        [DataMemberAttribute()]
        public decimal StagePercentComplete
        {
            get
            {
                return this.StagePercentCompleteField;
            }
            set
            {
                this.StagePercentCompleteField = value;
            }
        }
        
        [DataMemberAttribute()]
        public TransferRegionsToBusinessUnitResult TransferRegionsToBusinessUnitResult
        {
            get
            {
                return this.TransferRegionsToBusinessUnitResultField;
            }
            set
            {
                this.TransferRegionsToBusinessUnitResultField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TransferRegionsToBusinessUnitStage_Stage
        {
            get
            {
                return this.TransferRegionsToBusinessUnitStage_StageField;
            }
            set
            {
                this.TransferRegionsToBusinessUnitStage_StageField = value;
            }
        }
        
        [DataMemberAttribute()]
        public TransferRegionsToBusinessUnitStage Stage
        {
            get
            {
                TransferRegionsToBusinessUnitStage retValue;
                Enum.TryParse<TransferRegionsToBusinessUnitStage>(this.TransferRegionsToBusinessUnitStage_Stage, out retValue);
                return retValue;
            }
            set
            {
                this.TransferRegionsToBusinessUnitStage_Stage = value.ToString();
            }
        }
    }
}
