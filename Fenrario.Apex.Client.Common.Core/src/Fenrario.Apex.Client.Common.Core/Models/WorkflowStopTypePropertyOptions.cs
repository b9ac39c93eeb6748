namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowStopTypePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.MilesAhead")]
    public class WorkflowStopTypePropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDefaultStopTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FenrarioStopType_DefaultForFenrarioStopTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefaultStopType {
            get {
                return this.IsDefaultStopTypeField;
            }
            set {
                this.IsDefaultStopTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FenrarioStopType_DefaultForFenrarioStopType {
            get {
                return this.FenrarioStopType_DefaultForFenrarioStopTypeField;
            }
            set {
                this.FenrarioStopType_DefaultForFenrarioStopTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultForFenrarioStopType {
            get {
                return this.FenrarioStopType_DefaultForFenrarioStopType;
            }
            set {
                this.FenrarioStopType_DefaultForFenrarioStopType = value;
            }
        }
    }
}
