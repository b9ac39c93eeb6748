#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for PrepareForNextDayError in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PrepareForNextDayError", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PrepareForNextDayError {
        
        /// <summary>
        /// Because this is 0, an unset or default result also reads as success.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0, // indicates success
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateSession = 1, // the target session ID already exists for a different session
        
        /// <summary>
        /// This is not a flags enum, so a result carries exactly one error and the failure codes
        /// cannot be combined.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToResetRoute = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToMoveRouteToPlan = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToDeleteActiveRoutesFromOriginalSession = 4,
    }
}

#pragma warning restore 1591
