namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateRoutesJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CreateRoutesJobInfo : JobInfo
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CreateRoutesResult ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CreateRoutesResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateRoutesResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class CreateRoutesResult : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CreateRoutesResult.CreateRouteResult[] RouteResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RoutesCreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RoutesFailedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RoutesSubmittedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CreateRoutesResult.CreateRouteResult[] RouteResults {
            get {
                return this.RouteResultsField;
            }
            set {
                this.RouteResultsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RoutesCreated {
            get {
                return this.RoutesCreatedField;
            }
            set {
                this.RoutesCreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RoutesFailed {
            get {
                return this.RoutesFailedField;
            }
            set {
                this.RoutesFailedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RoutesSubmitted {
            get {
                return this.RoutesSubmittedField;
            }
            set {
                this.RoutesSubmittedField = value;
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="CreateRoutesResult.CreateRouteResult", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.SerializableAttribute()]
        public class CreateRouteResult : DataTransferObject
        {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private CreateRoutesResult.CreateRouteResult.CreateRouteErrors[] ErrorsField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<long> RouteEntityKeyField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public CreateRoutesResult.CreateRouteResult.CreateRouteErrors[] Errors {
                get {
                    return this.ErrorsField;
                }
                set {
                    this.ErrorsField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<long> RouteEntityKey {
                get {
                    return this.RouteEntityKeyField;
                }
                set {
                    this.RouteEntityKeyField = value;
                }
            }
            
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
            [System.Runtime.Serialization.DataContractAttribute(Name="CreateRoutesResult.CreateRouteResult.CreateRouteErrors", Namespace="http://fenrario.com/apex/DataContracts/")]
            [System.SerializableAttribute()]
            public class CreateRouteErrors : DataTransferObject
            {
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private string ErrorCode_CodeField;
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private ValidationFailure FailureField;
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private string OrderIdentifierField;
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private string RouteIdentifierField;
                
                [System.Runtime.Serialization.OptionalFieldAttribute()]
                private System.Nullable<int> StopIndexField;
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string ErrorCode_Code {
                    get {
                        return this.ErrorCode_CodeField;
                    }
                    set {
                        this.ErrorCode_CodeField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public ValidationFailure Failure {
                    get {
                        return this.FailureField;
                    }
                    set {
                        this.FailureField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string OrderIdentifier {
                    get {
                        return this.OrderIdentifierField;
                    }
                    set {
                        this.OrderIdentifierField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public string RouteIdentifier {
                    get {
                        return this.RouteIdentifierField;
                    }
                    set {
                        this.RouteIdentifierField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public System.Nullable<int> StopIndex {
                    get {
                        return this.StopIndexField;
                    }
                    set {
                        this.StopIndexField = value;
                    }
                }
                
                [System.Runtime.Serialization.DataMemberAttribute()]
                public ErrorCode Code {
                    get {
                        ErrorCode _value;
                        System.Enum.TryParse(this.ErrorCode_Code, out _value);
                        return _value;
                    }
                    set {
                        this.ErrorCode_Code= value.ToString();
                    }
                }
                
                [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
                [System.Runtime.Serialization.DataContractAttribute(Name="CreateRoutesResult.CreateRouteResult.CreateRouteErrors.ErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
                public enum ErrorCode {
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    Unknown = 0,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    ValidationFailure = 1,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    ManipulationFailure = 2,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    DataConstraintViolation = 3,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    RequestCannotBeHandledAtThisTime = 4,
                    
                    [System.Runtime.Serialization.EnumMemberAttribute()]
                    StaleObjectState = 5,
                }
            }
        }
    }
}
