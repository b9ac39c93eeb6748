using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ShadowCopyObfuscationJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class ShadowCopyObfuscationJobInfo : JobInfo
    {
        [OptionalField()]
        private decimal OverallPercentCompleteField;
        [OptionalField()]
        private ShadowCopyObfuscationResult ResultField;
        [OptionalField()]
        private string ShadowCopyObfuscationStage_StageField;
        [OptionalField()]
        private decimal StagePercentCompleteField;
        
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
        public ShadowCopyObfuscationResult Result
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
        public string ShadowCopyObfuscationStage_Stage
        {
            get
            {
                return this.ShadowCopyObfuscationStage_StageField;
            }
            set
            {
                this.ShadowCopyObfuscationStage_StageField = value;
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
        public ShadowCopyObfuscationStage Stage
        {
            get
            {
                ShadowCopyObfuscationStage retValue;
                Enum.TryParse<ShadowCopyObfuscationStage>(this.ShadowCopyObfuscationStage_Stage, out retValue);
                return retValue;
            }
            set
            {
                this.ShadowCopyObfuscationStage_Stage = value.ToString();
            }
        }
    }
}
