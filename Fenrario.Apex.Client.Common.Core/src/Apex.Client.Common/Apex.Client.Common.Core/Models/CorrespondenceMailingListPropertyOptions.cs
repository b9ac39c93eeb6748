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
    [DataContract(Name="CorrespondenceMailingListPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CorrespondenceMailingListPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        
        [OptionalField()]
        private bool DescriptionField;
        
        [OptionalField()]
        private bool IsDeletedField;
        
        [OptionalField()]
        private bool MembersField;
        
        [OptionalField()]
        private CorrespondenceMailingListMemberPropertyOptions MembersOptionsField;
        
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
        
        [DataMember()]
        public bool Members
        {
            get
            {
                return this.MembersField;
            }
            set
            {
                this.MembersField = value;
            }
        }
        
        [DataMember()]
        public CorrespondenceMailingListMemberPropertyOptions MembersOptions
        {
            get
            {
                return this.MembersOptionsField;
            }
            set
            {
                this.MembersOptionsField = value;
            }
        }
    }
}
