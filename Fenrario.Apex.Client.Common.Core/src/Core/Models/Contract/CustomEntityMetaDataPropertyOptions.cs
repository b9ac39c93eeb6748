using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="CustomEntityMetaDataPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CustomEntityMetaDataPropertyOptions : DomainEntityPropertyOptions
    {
        [OptionalField()]
        private bool CustomEntityPropertiesField;
        
        [OptionalField()]
        private CustomEntityPropertyMetaDataPropertyOptions CustomEntityPropertiesOptionsField;
        
        [OptionalField()]
        private bool DescriptionField;
        
        [OptionalField()]
        private bool DisplayNameField;
        
        [OptionalField()]
        private bool DomainEntityNameField;
        
        [OptionalField()]
        private bool NameField;
        
        [DataMember()]
        public bool CustomEntityProperties
        {
            get
            {
                return this.CustomEntityPropertiesField;
            }
            set
            {
                this.CustomEntityPropertiesField = value;
            }
        }
        
        [DataMember()]
        public CustomEntityPropertyMetaDataPropertyOptions CustomEntityPropertiesOptions
        {
            get
            {
                return this.CustomEntityPropertiesOptionsField;
            }
            set
            {
                this.CustomEntityPropertiesOptionsField = value;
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
        public bool DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }
        
        [DataMember()]
        public bool DomainEntityName
        {
            get
            {
                return this.DomainEntityNameField;
            }
            set
            {
                this.DomainEntityNameField = value;
            }
        }
        
        [DataMember()]
        public bool Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
    }
}
