using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// POCO (Plain Old CLR Object) representation of an APEX Pass.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Pass", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(DailyPass))]
    [KnownType(typeof(StrategicPass))]
    [KnownType(typeof(AssignDaysPass))]
    [KnownType(typeof(CreateTerritoriesPass))]
    public class Pass : RegionBasedAggregateRootEntity, IEntityTypeAttributesAware, IDeletableInUseEntity
    {
        #region Fields

        [OptionalField]
        private PassAttributes CommonAttributesField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private string PassTemplateDescriptionField;

        [OptionalField]
        private long? PassTemplateEntityKeyField;

        [OptionalField]
        private string PassTemplateIdentifierField;

        [OptionalField]
        private string RegionDescriptionField;

        [OptionalField]
        private string RegionIdentifierField;

        [OptionalField]
        private string SessionDateField;

        [OptionalField]
        private string SessionDescriptionField;

        [OptionalField]
        private long SessionEntityKeyField;

        #endregion

        #region Properties

        #region Public Data Member Properties

        [DataMember]
        public PassAttributes CommonAttributes
        {
            get { return CommonAttributesField; }
            set { CommonAttributesField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set { IsDeletedField = value; }
        }

        [DataMember]
        public string PassTemplateDescription
        {
            get { return PassTemplateDescriptionField; }
            set { PassTemplateDescriptionField = value; }
        }

        [DataMember]
        public long? PassTemplateEntityKey
        {
            get { return PassTemplateEntityKeyField; }
            set { PassTemplateEntityKeyField = value; }
        }

        [DataMember]
        public string PassTemplateIdentifier
        {
            get { return PassTemplateIdentifierField; }
            set { PassTemplateIdentifierField = value; }
        }

        [DataMember]
        public string RegionDescription
        {
            get { return RegionDescriptionField; }
            set { RegionDescriptionField = value; }
        }

        [DataMember]
        public string RegionIdentifier
        {
            get { return RegionIdentifierField; }
            set { RegionIdentifierField = value; }
        }

        [DataMember]
        public string SessionDate
        {
            get { return SessionDateField; }
            set { SessionDateField = value; }
        }

        [DataMember]
        public string SessionDescription
        {
            get { return SessionDescriptionField; }
            set { SessionDescriptionField = value; }
        }

        [DataMember]
        public long SessionEntityKey
        {
            get { return SessionEntityKeyField; }
            set { SessionEntityKeyField = value; }
        }

        #endregion

        #region Public Object Properties

        /// <summary>
        /// Pass Template
        /// </summary>
        public PassTemplate PassTemplate
        {
            get
            {
                if (GetType() == typeof(DailyPass))
                    return EntityLookupTool.LookupEntityByKey<DailyPassTemplate>(PassTemplateEntityKey, false, false);
                return EntityLookupTool.LookupEntityByKey<StrategicPassTemplate>(PassTemplateEntityKey, false, false);
            }
            set
            {
                PassTemplateEntityKey = value == null ? (long?) null : value.EntityKey;

                RaisePropertyChanged("PassTemplate");
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A tuple describing entity type attributes.
        /// </summary>
        public static EntityTypeAttributes BaseEntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.PassEntityTitlePlural,
            TitleSingular = ProjectResources.PassEntityTitleSingular,

            FunctionalGroup = EntityFunctionalGroup.Routing,


            IconImageSmall = ProjectResources.PassIconImage16x16,

            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
            HasDeletePermission = false,
            HasImportPermission = false
        };
    }
}
