using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "MidRouteDepotStopTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [SerializableAttribute()]
    public class MidRouteDepotStopTemplate : StopTemplate, Interfaces.IEntityTypeAttributesAware
    {
        [OptionalField()]
        private bool AlwaysCreateField;

        [OptionalField()]
        private Address DepotAddressField;

        [OptionalField()]
        private Coordinate DepotCoordinateField;

        [OptionalField()]
        private string DepotDescriptionField;

        [OptionalField()]
        private long DepotEntityKeyField;

        [OptionalField()]
        private string DepotIdentifierField;

        [OptionalField()]
        private string GeocodeAccuracy_DepotGeocodeAccuracyField;

        [OptionalField()]
        private string GeocodeAttentionReason_DepotGeocodeAttentionReasonField;

        [OptionalField()]
        private string GeocodeMethod_DepotGeocodeMethodField;

        [OptionalField()]
        private string LoadAction_LoadActionField;

        [OptionalField()]
        private Nullable<System.TimeSpan> ReloadTimeOverrideField;

        [OptionalField()]
        private string WorldTimeZone_DepotTimeZoneField;

        [DataMemberAttribute()]
        public bool AlwaysCreate
        {
            get
            {
                return this.AlwaysCreateField;
            }
            set
            {
                this.AlwaysCreateField = value;
            }
        }

        [DataMemberAttribute()]
        public Address DepotAddress
        {
            get
            {
                return this.DepotAddressField;
            }
            set
            {
                this.DepotAddressField = value;
            }
        }

        [DataMemberAttribute()]
        public Coordinate DepotCoordinate
        {
            get
            {
                return this.DepotCoordinateField;
            }
            set
            {
                this.DepotCoordinateField = value;
            }
        }

        [DataMemberAttribute()]
        public string DepotDescription
        {
            get
            {
                return this.DepotDescriptionField;
            }
            set
            {
                this.DepotDescriptionField = value;
            }
        }

        [DataMemberAttribute()]
        public long DepotEntityKey
        {
            get
            {
                return this.DepotEntityKeyField;
            }
            set
            {
                this.DepotEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public string DepotIdentifier
        {
            get
            {
                return this.DepotIdentifierField;
            }
            set
            {
                this.DepotIdentifierField = value;
            }
        }

        [DataMemberAttribute()]
        public string GeocodeAccuracy_DepotGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_DepotGeocodeAccuracyField;
            }
            set
            {
                this.GeocodeAccuracy_DepotGeocodeAccuracyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string GeocodeAttentionReason_DepotGeocodeAttentionReason
        {
            get
            {
                return this.GeocodeAttentionReason_DepotGeocodeAttentionReasonField;
            }
            set
            {
                this.GeocodeAttentionReason_DepotGeocodeAttentionReasonField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string GeocodeMethod_DepotGeocodeMethod
        {
            get
            {
                return this.GeocodeMethod_DepotGeocodeMethodField;
            }
            set
            {
                this.GeocodeMethod_DepotGeocodeMethodField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string LoadAction_LoadAction
        {
            get
            {
                return this.LoadAction_LoadActionField;
            }
            set
            {
                this.LoadAction_LoadActionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> ReloadTimeOverride
        {
            get
            {
                return this.ReloadTimeOverrideField;
            }
            set
            {
                this.ReloadTimeOverrideField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string WorldTimeZone_DepotTimeZone
        {
            get
            {
                return this.WorldTimeZone_DepotTimeZoneField;
            }
            set
            {
                this.WorldTimeZone_DepotTimeZoneField = value;
            }
        }

        #region IEntityTypeAttributesAware

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.MidRouteDepotTemplateEntityTitlePlural,
            TitleSingular = ProjectResources.MidRouteDepotTemplateEntityTitleSingular,
            IconImageSmall = ProjectResources.ReloadDepotTemplateIconImageSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        public virtual Bitmap SmallImageIcon
        {
            get
            {
                return EntityTypeAttributes.IconImageSmall;
            }
        }
        #endregion IEntityTypeAttributesAware

        #region Non-generated Helpful Extras
        /// <summary>
        /// Provides access to the underlying Depot.
        /// </summary>
        public Depot Depot
        {
            get
            {
                if (Type == StopTemplateType.MidRouteDepotStopTemplate)
                {
                    return EntityLookupTool.LookupEntityByKey<Depot>(MidRouteDepotStopTemplateValue.DepotEntityKey, false, false);
                }
                else if (Type == StopTemplateType.ArrivalDepotStopTemplate)
                {
                    return EntityLookupTool.LookupEntityByKey<Depot>(MidRouteDepotStopTemplateValue.DepotEntityKey, false, false);
                }
                else if (Type == StopTemplateType.DepartureDepotStopTemplate)
                {
                    return EntityLookupTool.LookupEntityByKey<Depot>(MidRouteDepotStopTemplateValue.DepotEntityKey, false, false);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                this.DepotEntityKey = value.EntityKey;
                Location = value;
            }
        }

        /// <summary>
        /// Exposes the LoadAction property as a localized string so it can be used in databound UI elements.
        /// </summary>
        public string LocalizedLoadAction
        {
            get
            {
                return LoadAction.ToLocalizedString();
            }
        }

        /// <summary>
        /// Overridden to describe the template by its depot, or by the entity title when there is no depot.
        /// </summary>
        /// <returns>A string representing the human-readable name of this instance.</returns>
        public override string ToString()
        {
            if (this.Depot != null)
            {
                return string.Format(ProjectResources.MidRouteDepotTemplateDescriptorFormat, this.Depot);
            }
            else
            {
                return EntityTypeAttributes.TitleSingular;
            }
        }
        #endregion Non-generated Helpful Extras

        #region Wrapped Enums

        [DataMemberAttribute()]
        public GeocodeAccuracy DepotGeocodeAccuracy
        {
            get
            {
                GeocodeAccuracy depotGeocodeAccuracy_Result;
                Enum.TryParse<GeocodeAccuracy>(this.GeocodeAccuracy_DepotGeocodeAccuracy, out depotGeocodeAccuracy_Result);
                return depotGeocodeAccuracy_Result;
            }
            set
            {
                GeocodeAccuracy_DepotGeocodeAccuracy = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public GeocodeAttentionReason DepotGeocodeAttentionReason
        {
            get
            {
                GeocodeAttentionReason depotGeocodeAttentionReason_Result;
                Enum.TryParse<GeocodeAttentionReason>(this.GeocodeAttentionReason_DepotGeocodeAttentionReason, out depotGeocodeAttentionReason_Result);
                return depotGeocodeAttentionReason_Result;
            }
            set
            {
                GeocodeAttentionReason_DepotGeocodeAttentionReason = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public GeocodeMethod DepotGeocodeMethod
        {
            get
            {
                GeocodeMethod depotGeocodeMethod_Result;
                Enum.TryParse<GeocodeMethod>(this.GeocodeMethod_DepotGeocodeMethod, out depotGeocodeMethod_Result);
                return depotGeocodeMethod_Result;
            }
            set
            {
                GeocodeMethod_DepotGeocodeMethod = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public LoadAction LoadAction
        {
            get
            {
                LoadAction loadAction_Result;
                Enum.TryParse<LoadAction>(this.LoadAction_LoadAction, out loadAction_Result);
                return loadAction_Result;
            }
            set
            {
                LoadAction_LoadAction = value.ToString();
            }
        }
        
        [DataMemberAttribute()]
        public WorldTimeZone DepotTimeZone
        {
            get
            {
                WorldTimeZone depotTimeZone_Result;
                Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_DepotTimeZone, out depotTimeZone_Result);
                return depotTimeZone_Result;
            }
            set
            {
                WorldTimeZone_DepotTimeZone = value.ToString();
            }
        }
        #endregion Wrapped Enums

        #region Validators

        public static HourMinuteStringValidationRule ReloadTimeOverrideValidator = new HourMinuteStringValidationRule
        {
            ValidatedProperty = ProjectResources.ReloadTimeOverrideTitle
        };

        #endregion Validators

    }
}
