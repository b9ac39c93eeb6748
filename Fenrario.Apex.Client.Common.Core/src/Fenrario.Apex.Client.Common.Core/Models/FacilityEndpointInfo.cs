namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="FacilityEndpointInfo", Namespace="http://fenrario.com/apex/DataContracts/"), Serializable, DebuggerStepThrough]
    public class FacilityEndpointInfo : DataTransferObject
    {
        [OptionalField]
        private string HostField;
        [OptionalField]
        private int? PortField;
        [OptionalField]
        private string SchemeField;

        [DataMember]
        public string Host
        {
            get
            {
                return this.HostField;
            }
            set
            {
                this.HostField = value;
            }
        }

        [DataMember]
        public int? Port
        {
            get
            {
                return this.PortField;
            }
            set
            {
                this.PortField = value;
            }
        }

        [DataMember]
        public string Scheme
        {
            get
            {
                return this.SchemeField;
            }
            set
            {
                this.SchemeField = value;
            }
        }

        public override string ToString()
        {
            object[] args = new object[] { this.Scheme, this.Host, this.Port.HasValue ? ":" : string.Empty, this.Port };
            return string.Format("{0}://{1}{2}{3}", args);
        }
    }
}
