using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="PrepareTelsavelMigrationDataJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class PrepareTelsavelMigrationDataJobInfo : JobInfo
    {
        [OptionalField()]
        private Dictionary<string, string> RegionsToAddField;
        [OptionalField()]
        private Dictionary<string, string> RegionsToAppendField;

        [DataMemberAttribute()]
        public Dictionary<string, string> RegionsToAdd
        {
            get
            {
                return this.RegionsToAddField;
            }
            set
            {
                this.RegionsToAddField = value;
            }
        }

        [DataMemberAttribute()]
        public Dictionary<string, string> RegionsToAppend
        {
            get
            {
                return this.RegionsToAppendField;
            }
            set
            {
                this.RegionsToAppendField = value;
            }
        }
    }
}
