namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="LocationCategoryPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LocationCategoryPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        
        [OptionalField()]
        private bool ColorField;
        
        [OptionalField()]
        private bool DescriptionField;
        
        [OptionalField()]
        private bool IdentifierField;
        
        [OptionalField()]
        private bool IsDeletedField;
        
        [DataMember()]
        public bool Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [DataMember()]
        public bool Description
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
        
        [DataMember()]
        public bool Identifier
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
        
        [DataMember()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }
    }
}
