using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ShadowCopyObfuscationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class ShadowCopyObfuscationResult : DataTransferObject
    {
        [OptionalField()]
        private long CustomerEntityKeyField;
        [OptionalField()]
        private bool IsObfuscatedField;
        
        [DataMemberAttribute()]
        public long CustomerEntityKey
        {
            get
            {
                return this.CustomerEntityKeyField;
            }
            set
            {
                this.CustomerEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsObfuscated
        {
            get
            {
                return this.IsObfuscatedField;
            }
            set
            {
                this.IsObfuscatedField = value;
            }
        }
    }
}
