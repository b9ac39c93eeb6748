using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Fenrario")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Apex")]
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.ResourceExceptionRuleFunctions")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DebuggerStepThrough]
    public class RoutePathDeviationFunction : ResourceExceptionRuleFunction
    {
        [OptionalField(VersionAdded=1)]
        private Distance DeviationLimitField;
        
        [DataMember]
        public Distance DeviationLimit
        {
            get
            {
                return this.DeviationLimitField;
            }
            set
            {
                this.DeviationLimitField = value;
            }
        }
    }
}
