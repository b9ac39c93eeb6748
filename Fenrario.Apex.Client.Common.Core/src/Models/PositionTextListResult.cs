namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PositionTextListResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PositionTextListResult : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private PositionText[] PositionsTextsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PositionText[] PositionsTexts
        {
            get
            {
                return this.PositionsTextsField;
            }
            set
            {
                this.PositionsTextsField = value;
            }
        }
    }
}
