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
    public class RestrictedEquipmentHoursFunction : ResourceExceptionRuleFunction
    {
        [OptionalField(VersionAdded=1)]
        private string RestrictedEquipmentHoursMode_ModeField;
        
        [DataMember]
        public string RestrictedEquipmentHoursMode_Mode
        {
            get
            {
                return this.RestrictedEquipmentHoursMode_ModeField;
            }
            set
            {
                this.RestrictedEquipmentHoursMode_ModeField = value;
            }
        }
        
        [DataMember]
        public RestrictedEquipmentHoursMode Mode
        {
			get
			{
			    RestrictedEquipmentHoursMode result;
			    Enum.TryParse(this.RestrictedEquipmentHoursMode_Mode, out result);
			    return result;
			}
			set
			{
			    this.RestrictedEquipmentHoursMode_Mode = value.ToString();
			}
        }
    }
}
