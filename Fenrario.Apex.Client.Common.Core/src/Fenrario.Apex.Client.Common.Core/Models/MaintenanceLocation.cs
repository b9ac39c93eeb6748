using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a maintenance location.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MaintenanceLocation", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class MaintenanceLocation : Location, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        /// <summary>
        /// OptionalField keeps payloads that were serialized without a restriction readable. The
        /// restriction then deserializes as null.
        /// </summary>
        [OptionalField]
        private EquipmentTypeRestriction EquipmentTypeRestrictionField;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceLocation"/> class.
        /// </summary>
        public MaintenanceLocation()
        {
            // New instances start scoped to the current single region. A missing region key still
            // produces a one-element array holding the default value.
            RegionEntityKeys = new[] { SingleRegionContext.Current.RegionEntityKey.GetValueOrDefault() };
        }

        /// <summary>
        /// Gets or sets the account associated with this location.
        /// </summary>
        /// <value>The account.</value>
        /// <returns>Account object associated with this location.</returns>
        public Account Account
        {
            get
            {
                // Each read looks the account up by AccountEntityKey, so no account object is
                // stored on the location itself.
                return EntityLookupTool.LookupEntityByKey<Account>(AccountEntityKey);
            }
            set
            {
                // Assigning null clears AccountEntityKey, so the location no longer refers to any
                // account.
                AccountEntityKey = value != null ? value.EntityKey : (long?)null;
                RaisePropertyChanged("Account");
            }
        }

        /// <summary>
        /// Gets or sets the equipment type restriction of this location.
        /// </summary>
        [DataMember]
        public EquipmentTypeRestriction EquipmentTypeRestriction
        {
            // The restriction is held by reference in the backing field. Changes made through a
            // shared instance show up here.
            get { return EquipmentTypeRestrictionField; }
            set { EquipmentTypeRestrictionField = value; }
        }

        #region Environment

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // The display text is produced by EntityDescriber, not built here.
            return EntityDescriber.Describe(this);
        }

        #endregion

        /// <summary>
        /// For serialization
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.MaintenanceLocationEntityTitlePlural,
            TitleSingular = ProjectResources.MaintenanceLocationEntityTitleSingular,
            IconImageSmall = ProjectResources.MaintenanceStopIconImage,
            ImportIconImage = ProjectResources.MaintenanceStopIconImage,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = true,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = true,
            IsSmartSearchable = true
        };
    }

}
