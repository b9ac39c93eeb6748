using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegionRestrictedOperatingTimeDetailPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RegionRestrictedOperatingTimeDetailPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictedTimePeriodField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedTimePeriod
        {
            get
            {
                return RestrictedTimePeriodField;
            }
            set
            {
                RestrictedTimePeriodField = value;
            }
        }
    }
}
