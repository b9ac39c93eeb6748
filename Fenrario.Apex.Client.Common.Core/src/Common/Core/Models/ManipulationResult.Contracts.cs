using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ManipulationResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [KnownTypeAttribute(typeof(UpdateDepotGeocodeResult))]
    [KnownTypeAttribute(typeof(RecurringOrderManipulationResult))]
    [KnownTypeAttribute(typeof(UpdateLocationGeocodeResult))]
    public class ManipulationResult : DataTransferObject
    {
        
        [OptionalField()]
        private ManipulationResult.ManipulationError[] ErrorsField;
        
        [OptionalField()]
        private string RouteConstraintFlags_ConstraintsEncounteredField;
        
        [OptionalField()]
        private Route[] RoutesField;
        
        [DataMemberAttribute()]
        public ManipulationResult.ManipulationError[] Errors
        {
            get
            {
                return this.ErrorsField;
            }
            set
            {
                this.ErrorsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string RouteConstraintFlags_ConstraintsEncountered
        {
            get
            {
                return this.RouteConstraintFlags_ConstraintsEncounteredField;
            }
            set
            {
                this.RouteConstraintFlags_ConstraintsEncounteredField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Route[] Routes
        {
            get
            {
                return this.RoutesField;
            }
            set
            {
                this.RoutesField = value;
            }
        }

        /// <summary>
        /// For converting the enum as object to string, use the 
        /// RouteConstraintFlags_ConstraintsEncountered property.
        /// </summary>
        [DataMemberAttribute()]
        public RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                RouteConstraintFlags result;
                Enum.TryParse<RouteConstraintFlags>(RouteConstraintFlags_ConstraintsEncountered, out result);

                return result;
            }
            set { RouteConstraintFlags_ConstraintsEncountered = value.ToString(); }
        }
        
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [DataContractAttribute(Name="ManipulationResult.ManipulationError", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class ManipulationError : DataTransferObject
        {
            
            [OptionalField()]
            private long LocationEntityKeyField;
            
            [OptionalField()]
            private long[] MatchingPatternEntityKeysField;
            
            [OptionalField()]
            private System.Nullable<long> OrderEntityKeyField;
            
            [OptionalField()]
            private TransferErrorCode ReasonField;
            
            [OptionalField()]
            private long RouteEntityKeyField;
            
            [OptionalField()]
            private System.Nullable<long> StopEntityKeyField;
            
            [DataMemberAttribute()]
            public long LocationEntityKey
            {
                get
                {
                    return this.LocationEntityKeyField;
                }
                set
                {
                    this.LocationEntityKeyField = value;
                }
            }
            
            [DataMemberAttribute()]
            public long[] MatchingPatternEntityKeys
            {
                get
                {
                    return this.MatchingPatternEntityKeysField;
                }
                set
                {
                    this.MatchingPatternEntityKeysField = value;
                }
            }
            
            [DataMemberAttribute()]
            public Nullable<long> OrderEntityKey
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
            public TransferErrorCode Reason
            {
                get
                {
                    return this.ReasonField;
                }
                set
                {
                    this.ReasonField = value;
                }
            }
            
            [DataMemberAttribute()]
            public long RouteEntityKey
            {
                get
                {
                    return this.RouteEntityKeyField;
                }
                set
                {
                    this.RouteEntityKeyField = value;
                }
            }
            
            [DataMemberAttribute()]
            public Nullable<long> StopEntityKey
            {
                get
                {
                    return this.StopEntityKeyField;
                }
                set
                {
                    this.StopEntityKeyField = value;
                }
            }
            
            public DomainEntity Entity { get; set; }
            
            /// <summary>
            /// Return it in localized language
            /// </summary>
            public virtual string LocalizedReason
            {
                get
                {
                    ErrorCode errorCode;
                    Enum.TryParse<ErrorCode>(this.Reason.ErrorCode_Status, out errorCode);

                    return errorCode.ToLocalizedString();
                }
            }
        }
    }
}
