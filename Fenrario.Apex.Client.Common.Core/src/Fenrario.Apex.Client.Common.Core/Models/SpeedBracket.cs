using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="SpeedBracket", Namespace="http://fenrario.com/apex/DataContracts/"), Serializable, DebuggerStepThrough]
    public class SpeedBracket : DataTransferObject
    {
        [OptionalField]
        private Speed HighSpeedField;

        [DataMember]
        public Speed HighSpeed
        {
            get
            {
                return this.HighSpeedField;
            }
            set
            {
                this.HighSpeedField = value;
            }
        }
    }
}
