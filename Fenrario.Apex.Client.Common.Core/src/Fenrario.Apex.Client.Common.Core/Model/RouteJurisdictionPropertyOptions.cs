namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "RouteJurisdictionPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteJurisdictionPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceTraveledField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EntryOdometerField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EntryTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExitOdometerField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExitTimeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool JurisdictionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceTraveled
        {
            get
            {
                return this.DistanceTraveledField;
            }
            set
            {
                this.DistanceTraveledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EntryOdometer
        {
            get
            {
                return this.EntryOdometerField;
            }
            set
            {
                this.EntryOdometerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EntryTime
        {
            get
            {
                return this.EntryTimeField;
            }
            set
            {
                this.EntryTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExitOdometer
        {
            get
            {
                return this.ExitOdometerField;
            }
            set
            {
                this.ExitOdometerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExitTime
        {
            get
            {
                return this.ExitTimeField;
            }
            set
            {
                this.ExitTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Jurisdiction
        {
            get
            {
                return this.JurisdictionField;
            }
            set
            {
                this.JurisdictionField = value;
            }
        }
    }
}
