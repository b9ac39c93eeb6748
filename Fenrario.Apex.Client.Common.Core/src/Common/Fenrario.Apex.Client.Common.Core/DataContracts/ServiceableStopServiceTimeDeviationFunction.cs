using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fenrario")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Apex")]
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DebuggerStepThrough]
    public class ServiceableStopServiceTimeDeviationFunction : ResourceExceptionRuleFunction
    {
        [OptionalField(VersionAdded=1)]
        private TimeSpan MinimumVarianceField;
        
        [OptionalField(VersionAdded=1)]
        private long VariancePercentageField;
        
        [DataMember]
        public TimeSpan MinimumVariance
        {
            get
            {
                return this.MinimumVarianceField;
            }
            set
            {
                this.MinimumVarianceField = value;
            }
        }
        
        [DataMember]
        public long VariancePercentage
        {
            get
            {
                return this.VariancePercentageField;
            }
            set
            {
                this.VariancePercentageField = value;
            }
        }

        public static IntegerValidationRule MinimumVarianceValidator = new IntegerValidationRule()
        {
            MinValue = 0,
            MaxValue = 60
        };

        public static IntegerValidationRule VariancePercentageValidator = new IntegerValidationRule()
        {
            MinValue = 0,
            MaxValue = 100
        };
    }
}
