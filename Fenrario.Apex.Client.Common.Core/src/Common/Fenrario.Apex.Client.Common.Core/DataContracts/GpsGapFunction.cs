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
    public class GpsGapFunction : ResourceExceptionRuleFunction
    {
        [OptionalField(VersionAdded=1)]
        private Distance MaxDistanceWithoutGpsField;

        [DataMember]
        public Distance MaxDistanceWithoutGps
        {
            get
            {
                return this.MaxDistanceWithoutGpsField;
            }
            set
            {
                this.MaxDistanceWithoutGpsField = value;
            }
        }

        public static DoubleValidationRule MaxDistanceWithoutGpsValidator = new DoubleValidationRule() 
        {
            ValidatedProperty = ProjectResources.MaxDistanceWithoutGpsCaption, 
            Precision = 2,
        };
    }
}
