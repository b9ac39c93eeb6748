namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CorrespondenceMailingList", Namespace="http://vendor.example/apex/DataContracts/")]
    public class CorrespondenceMailingList : VisibleInMultipleRegionsAggregateRootEntity, IEntityTypeAttributesAware
    {

        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private CorrespondenceMailingListMember[] MembersField;

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CorrespondenceMailingListMember[] Members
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

        public CorrespondenceMailingList()
        {

        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.CorrespondenceMailingListEntityPluralTitle,
            TitleSingular = ProjectResources.CorrespondenceMailingListEntitySingularTitle,
            IconImageSmall = ProjectResources.RouteNoteIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            HasImportPermission = false
        };
    }
}
