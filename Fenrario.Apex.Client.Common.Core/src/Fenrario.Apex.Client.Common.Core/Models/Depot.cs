namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Using Directives

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    using Fenrario.Apex.Client.Common.Core.Interfaces;

    #endregion

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Depot", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Depot : Location, IMappablePoint
    {
        #region Fields

        [OptionalField]
        private TimeSpan AdditionalFixedTravelTimeField;

        [OptionalField]
        private Color ColorField;

        [OptionalField]
        private DepotSKU[] DepotSkusField;

        [OptionalField]
        private DepotOpenCloseDetail[] OpenCloseTimesField;

        [OptionalField]
        private DepotServiceTimeDetail[] ServiceTimesField;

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
        public DepotSKU[] DepotSkus
        {
            get => DepotSkusField;
            set => DepotSkusField = value;
        }

        [DataMember]
        public DepotOpenCloseDetail[] OpenCloseTimes
        {
            get => OpenCloseTimesField;
            set => OpenCloseTimesField = value;
        }

        [DataMember]
        public DepotServiceTimeDetail[] ServiceTimes
        {
            get => ServiceTimesField;
            set => ServiceTimesField = value;
        }

        #endregion

        #region Public Methods

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Resources.ProjectResources.DepotEntityTitlePlural,
            TitleSingular = Resources.ProjectResources.DepotEntityTitleSingular,
            IconImageSmall = Resources.ProjectResources.DepotIconImageSmall,
            ImportIconImage = Resources.ProjectResources.DepotImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = true,
            HasImportOptions = true,
            IsCacheable = true,
            IsSmartSearchable = true
        };

        #endregion

        public string MapDescription => string.Format(Resources.ProjectResources.DepotMapDescriptionFormat, ToString());
    }
}
