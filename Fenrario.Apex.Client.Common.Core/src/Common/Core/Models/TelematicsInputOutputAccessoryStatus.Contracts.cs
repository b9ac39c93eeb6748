using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TelematicsInputOutputAccessoryStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TelematicsInputOutputAccessoryStatus : DataTransferObject
    {
        
        [OptionalField()]
        private string AccessoryIOTypeField;
        
        [OptionalField()]
        private string DescriptionField;
        
        [OptionalField()]
        private string IdentifierField;
        
        [OptionalField()]
        private int InputPortNumberField;
        
        [OptionalField()]
        private string LastActivatedByUserField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastActivatedDatetimeField;
        
        [OptionalField()]
        private System.Nullable<int> LastActivatedEventField;
        
        [OptionalField()]
        private string StatusField;
        
        [OptionalField()]
        private long TelematicsInputOutputAccessoryEntityKeyField;
        
        [DataMemberAttribute()]
        public string AccessoryIOType
        {
            get
            {
                return this.AccessoryIOTypeField;
            }
            set
            {
                this.AccessoryIOTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int InputPortNumber
        {
            get
            {
                return this.InputPortNumberField;
            }
            set
            {
                this.InputPortNumberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string LastActivatedByUser
        {
            get
            {
                return this.LastActivatedByUserField;
            }
            set
            {
                this.LastActivatedByUserField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastActivatedDatetime
        {
            get
            {
                return this.LastActivatedDatetimeField;
            }
            set
            {
                this.LastActivatedDatetimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<int> LastActivatedEvent
        {
            get
            {
                return this.LastActivatedEventField;
            }
            set
            {
                this.LastActivatedEventField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long TelematicsInputOutputAccessoryEntityKey
        {
            get
            {
                return this.TelematicsInputOutputAccessoryEntityKeyField;
            }
            set
            {
                this.TelematicsInputOutputAccessoryEntityKeyField = value;
            }
        }
    }
}
