using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
        [DebuggerStepThrough]
        [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Serializable]
        public class TelematicsDeviceInputChangedAction : MobileDeviceAction
        {
            
            [OptionalField]
            private bool Input0ValueField;
            
            [OptionalField]
            private bool Input1ValueField;
            
            [OptionalField]
            private bool Input2ValueField;
            
            [OptionalField]
            private bool Input3ValueField;
            
            [OptionalField]
            private bool Input4ValueField;
            
            [OptionalField]
            private bool Input5ValueField;
            
            [OptionalField]
            private bool Input6ValueField;

#region Serailzation
        
        [DataMember(IsRequired=false)]
        public bool Input0Value
        {
            get
            {
                return this.Input0ValueField;
            }
            set
            {
                this.Input0ValueField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public bool Input1Value
        {
            get
            {
                return this.Input1ValueField;
            }
            set
            {
                this.Input1ValueField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public bool Input2Value
        {
            get
            {
                return this.Input2ValueField;
            }
            set
            {
                this.Input2ValueField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public bool Input3Value
        {
            get
            {
                return this.Input3ValueField;
            }
            set
            {
                this.Input3ValueField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public bool Input4Value
        {
            get
            {
                return this.Input4ValueField;
            }
            set
            {
                this.Input4ValueField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public bool Input5Value
        {
            get
            {
                return this.Input5ValueField;
            }
            set
            {
                this.Input5ValueField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public bool Input6Value
        {
            get
            {
                return this.Input6ValueField;
            }
            set
            {
                this.Input6ValueField = value;
            }
        }

#endregion // Serailzation
        }
}
