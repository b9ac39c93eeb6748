using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ShiftDaysResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThroughAttribute()]
    public class ShiftDaysResult : DataTransferObject
    {
        [OptionalField()]
        private ShiftDaysResult.ShiftDaysResultItem[] ItemsField;

        [DataMemberAttribute()]
        public ShiftDaysResult.ShiftDaysResultItem[] Items
        {
            get
            {
                return this.ItemsField;
            }
            set
            {
                this.ItemsField = value;
            }
        }
        
        [Serializable()]
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ShiftDaysResult.ShiftDaysResultItem", Namespace="http://fenrario.com/apex/DataContracts/")]
        [DebuggerStepThroughAttribute()]
        public class ShiftDaysResultItem : DataTransferObject
        {
            [OptionalField()]
            private string DayOfWeekFlagsField;
            
            [OptionalField()]
            private TransferErrorCode ErrorCodeField;
            
            [OptionalField()]
            private System.Nullable<long> OrderEntityKeyField;
            
            [OptionalField()]
            private string SetField;
            
            [DataMemberAttribute()]
            public string DayOfWeekFlags
            {
                get
                {
                    return this.DayOfWeekFlagsField;
                }
                set
                {
                    this.DayOfWeekFlagsField = value;
                }
            }
            
            [DataMemberAttribute()]
            public TransferErrorCode ErrorCode
            {
                get
                {
                    return this.ErrorCodeField;
                }
                set
                {
                    this.ErrorCodeField = value;
                }
            }
            
            [DataMemberAttribute()]
            public System.Nullable<long> OrderEntityKey
            {
                get
                {
                    return this.OrderEntityKeyField;
                }
                set
                {
                    this.OrderEntityKeyField = value;
                }
            }
            
            [DataMemberAttribute()]
            public string Set
            {
                get
                {
                    return this.SetField;
                }
                set
                {
                    this.SetField = value;
                }
            }
        }
    }
}
