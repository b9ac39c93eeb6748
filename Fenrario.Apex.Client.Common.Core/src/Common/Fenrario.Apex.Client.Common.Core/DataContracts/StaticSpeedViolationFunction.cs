using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fenrario")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Apex")]
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DebuggerStepThrough]
    public class StaticSpeedViolationFunction : ResourceExceptionRuleFunction
    {
        [OptionalField(VersionAdded=1)]
        private TimeSpan MinimumDurationField;

        [OptionalField(VersionAdded=1)]
        private Speed SpeedLimitField;
        
        [DataMember]
        public TimeSpan MinimumDuration
        {
            get
            {
                return this.MinimumDurationField;
            }
            set
            {
                this.MinimumDurationField = value;
            }
        }
        
        [DataMember]
        public Speed SpeedLimit
        {
            get
            {
                return this.SpeedLimitField;
            }
            set
            {
                this.SpeedLimitField = value;
            }
        }

        public static DoubleValidationRule SpeedLimitValidator = new DoubleValidationRule() 
        { 
            ValidatedProperty = ProjectResources.SpeedLimitCaption, 
            Precision = 1,
        };

        public static MinuteSecondStringValidationRule MinimumDurationValidator = new MinuteSecondStringValidationRule()
        {
            ValidatedProperty = ProjectResources.OverLimitToleranceCaption
        };
    }
}
