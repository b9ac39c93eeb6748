namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Interfaces;
    using Resources;
    using System.Runtime.Serialization;
    using Tools;
    using Validation;

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DailyRoutingSession", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class DailyRoutingSession : RoutingSession, IEntityTypeAttributesAware, IDepotContextAwareEntity
    {
        [OptionalField]
        private bool IsRollingSessionField;

        [OptionalField]
        private string RegionDescriptionField;

        [OptionalField]
        private string RegionIdentifierField;

        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = UserPermissions.HasRollingHorizonRouting ? ProjectResources.DailySessionEntityTitlePlural : ProjectResources.SessionEntityTitlePlural,
            TitleSingular = UserPermissions.HasRollingHorizonRouting ? ProjectResources.DailySessionEntityTitleSingular : ProjectResources.SessionEntityTitleSingular,
            FunctionalGroup = EntityFunctionalGroup.Routing,
            IconImageSmall = ProjectResources.SessionsIconImageSmall,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = false
        };

        public static ShortDateValidationRule SessionDateValidator = new ShortDateValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static IntegerValidationRule NumberOfTimeUnitsValidator = new IntegerValidationRule
        {
            ValidatedProperty = ProjectResources.NumberOfDaysTitle,
            AllowNullValue = false,
            MinValue = 1,
            MaxValue = 28
        };

        public DailyRoutingSession()
        {
            TimeUnitType = TimeUnit.Day;
            NumberOfTimeUnits = 1;
        }

        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        [DataMember]
        public bool IsRollingSession
        {
            get => this.IsRollingSessionField;
            set => this.IsRollingSessionField = value;
        }

        [DataMember]
        public string RegionDescription
        {
            get => this.RegionDescriptionField;
            set => this.RegionDescriptionField = value;
        }

        [DataMember]
        public string RegionIdentifier
        {
            get => this.RegionIdentifierField;
            set => this.RegionIdentifierField = value;
        }

        public override string Identifier
        {
            get => SessionDateValue.ToString(SessionDateValidator.Expression);
            set => throw new System.NotImplementedException();
        }

        public string LocalizedMode => Mode.ToLocalizedString();

        public RollingRoutingSession LinkedRollingHorizonSession
        {
            get => EntityLookupTool.LookupEntityByKey<RollingRoutingSession>(this.ParentEntityKey, false, false);
            set
            {
                this.ParentEntityKey = value?.EntityKey;
                RaisePropertyChanged(nameof(LinkedRollingHorizonSession));
            }
        }

        public string ActiveWeeks => !(this is RollingRoutingSession rollingSession) ? string.Empty : rollingSession.ActiveWeeks;

        public StrategicRoutingSession LinkedStrategicSession => !(this is RollingRoutingSession rollingSession) ? null : rollingSession.LinkedStrategicSession;

        public override int CompareTo(object obj)
        {
            if (obj is DailyRoutingSession routingSession)
            {
                if (!StartDate.Equals(routingSession.StartDate))
                {
                    return SessionDateValue.CompareTo(routingSession.SessionDateValue);
                }
                return string.Compare(Description, routingSession.Description);
            }
            return base.CompareTo(obj);
        }

        public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
        {
            return new EqualToExpression
            {
                Left = new PropertyExpression
                {
                    Name = "Depot.EntityKey"
                },
                Right = new ValueExpression
                {
                    Value = depotContextEntityKey
                }
            };
        }
    }
}
