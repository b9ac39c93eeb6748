namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportTestObjectPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportTestObjectPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BoolMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CategoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CharMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChildrenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ImportTestChildObjectPropertyOptions ChildrenOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Contact2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContainedEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DateMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeekFlags_DeliveryDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LongMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeOfDayMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeSpanMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_TimeZoneField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Age {
            get {
                return this.AgeField;
            }
            set {
                this.AgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BoolMember {
            get {
                return this.BoolMemberField;
            }
            set {
                this.BoolMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CategoryEntityKey {
            get {
                return this.CategoryEntityKeyField;
            }
            set {
                this.CategoryEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CharMember {
            get {
                return this.CharMemberField;
            }
            set {
                this.CharMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Children {
            get {
                return this.ChildrenField;
            }
            set {
                this.ChildrenField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImportTestChildObjectPropertyOptions ChildrenOptions {
            get {
                return this.ChildrenOptionsField;
            }
            set {
                this.ChildrenOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Contact {
            get {
                return this.ContactField;
            }
            set {
                this.ContactField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Contact2 {
            get {
                return this.Contact2Field;
            }
            set {
                this.Contact2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContainedEntityKey {
            get {
                return this.ContainedEntityKeyField;
            }
            set {
                this.ContainedEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DateMember {
            get {
                return this.DateMemberField;
            }
            set {
                this.DateMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeekFlags_DeliveryDays {
            get {
                return this.DayOfWeekFlags_DeliveryDaysField;
            }
            set {
                this.DayOfWeekFlags_DeliveryDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Distance {
            get {
                return this.DistanceField;
            }
            set {
                this.DistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LongMember {
            get {
                return this.LongMemberField;
            }
            set {
                this.LongMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Test {
            get {
                return this.TestField;
            }
            set {
                this.TestField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeOfDayMember {
            get {
                return this.TimeOfDayMemberField;
            }
            set {
                this.TimeOfDayMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeSpanMember {
            get {
                return this.TimeSpanMemberField;
            }
            set {
                this.TimeSpanMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryDays {
            get {
                return this.DayOfWeekFlags_DeliveryDays;
            }
            set {
                this.DayOfWeekFlags_DeliveryDays = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeZone {
            get {
                return this.WorldTimeZone_TimeZone;
            }
            set {
                this.WorldTimeZone_TimeZone = value;
            }
        }
    }
}
