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
    public class ProjectedServiceWindowDeviationFunction : ResourceExceptionRuleFunction
    {
        [OptionalField(VersionAdded=1)]
        private TimeSpan EarlyServiceWindowBufferField;
        
        [OptionalField(VersionAdded=1)]
        private bool IgnoreEarlyArrivalsField;
        
        [OptionalField(VersionAdded=1)]
        private TimeSpan LateServiceWindowBufferField;
        
        [DataMember]
        public TimeSpan EarlyServiceWindowBuffer
        {
            get
            {
                return this.EarlyServiceWindowBufferField;
            }
            set
            {
                this.EarlyServiceWindowBufferField = value;
            }
        }
        
        [DataMember]
        public bool IgnoreEarlyArrivals
        {
            get
            {
                return this.IgnoreEarlyArrivalsField;
            }
            set
            {
                this.IgnoreEarlyArrivalsField = value;
            }
        }
        
        [DataMember]
        public TimeSpan LateServiceWindowBuffer
        {
            get
            {
                return this.LateServiceWindowBufferField;
            }
            set
            {
                this.LateServiceWindowBufferField = value;
            }
        }

        public static IntegerValidationRule ServiceWindowBufferValidator = new IntegerValidationRule()
        {
	          MinValue = 0,
	          MaxValue = 60
        };
    }
}
