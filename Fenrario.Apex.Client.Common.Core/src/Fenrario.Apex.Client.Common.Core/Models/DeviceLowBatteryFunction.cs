namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceLowBatteryFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    public partial class DeviceLowBatteryFunction : ResourceExceptionRuleFunction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double LevelField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Level {
            get {
                return this.LevelField;
            }
            set {
                this.LevelField = value;
            }
        }
        
        public static IntegerValidationRule LevelValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 100 };
    }
}
