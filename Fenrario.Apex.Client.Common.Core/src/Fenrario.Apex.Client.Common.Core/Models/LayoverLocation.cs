namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Tools;

    #endregion

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LayoverLocation", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class LayoverLocation : Location, IMappablePoint
    {
        #region Fields

        [OptionalField]
        private TimeSpan AdditionalFixedTravelTimeField;

        [OptionalField]
        private Color ColorField;

        [OptionalField]
        private EquipmentTypeRestriction EquipmentTypeRestrictionField;

        [OptionalField]
        private LayoverLocationOpenCloseDetail[] OpenCloseTimesField;

        #endregion

        #region Data Members

        [DataMember]
        public TimeSpan AdditionalFixedTravelTime
        {
            get => AdditionalFixedTravelTimeField;
            set => AdditionalFixedTravelTimeField = value;
        }

        [DataMember]
        public Color Color
        {
            get => ColorField;
            set => ColorField = value;
        }

        [DataMember]
        public EquipmentTypeRestriction EquipmentTypeRestriction
        {
            get => EquipmentTypeRestrictionField;
            set => EquipmentTypeRestrictionField = value;
        }

        [DataMember]
        public LayoverLocationOpenCloseDetail[] OpenCloseTimes
        {
            get => OpenCloseTimesField;
            set => OpenCloseTimesField = value;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        /// <value>The Account.</value>
        public Account Account
        {
            get => EntityLookupTool.LookupEntityByKey<Account>(AccountEntityKey);
            set
            {
                AccountEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(Account));
            }
        }

        public string MapDescription => string.Format(Resources.ProjectResources.DepotMapDescriptionFormat, ToString());

        #endregion

        public LayoverLocation()
        {
            EquipmentTypeRestriction = new EquipmentTypeRestriction();
            RegionEntityKeys = new[] { SingleRegionContext.Current.RegionEntityKey ?? 0 };
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Resources.ProjectResources.LayoverLocationEntityTitlePlural,
            TitleSingular = Resources.ProjectResources.LayoverLocationEntityTitleSingular,
            IconImageSmall = Resources.ProjectResources.LayoverLocationIconImageSmall,
            ImportIconImage = Resources.ProjectResources.LayoverLocationImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = true,
            HasImportOptions = true,
            IsCacheable = false
        };
    }
}
