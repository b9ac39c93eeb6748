using System;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a landmark.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LandmarkLocation", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class LandmarkLocation : Location, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LandmarkLocation"/> class.
        /// </summary>
        public LandmarkLocation()
        {
            // New instances start scoped to the current single region. If that context has no key,
            // GetValueOrDefault still yields one element, so the array is never empty.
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
                // The account is not stored here. Each read resolves AccountEntityKey through the
                // lookup tool, so the result always follows the current key.
                return EntityLookupTool.LookupEntityByKey<Account>(AccountEntityKey);
            }
            set
            {
                // Assigning null clears the key instead of keeping the previous account's key.
                AccountEntityKey = value != null ? value.EntityKey : (long?)null;
                RaisePropertyChanged("Account");
            }
        }

        #region Environment

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // The display text comes entirely from EntityDescriber, so changes to its format
            // affect this type too.
            return EntityDescriber.Describe(this);
        }
        #endregion

        /// <summary>
        /// For serialization
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.LandmarkLocationEntityTitlePlural,
            TitleSingular = ProjectResources.LandmarkLocationEntityTitleSingular,
            IconImageSmall = ProjectResources.LandmarkLocationIconImageSmall,
            ImportIconImage = ProjectResources.LandmarkLocationImportIconImage,
            FunctionalGroup = EntityFunctionalGroup.Accounts,
            HasPermissions = true,
            HasImportOptions = true,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = true,
        };
    }

}
