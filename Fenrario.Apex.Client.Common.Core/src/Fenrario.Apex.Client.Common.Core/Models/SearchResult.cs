using System.Drawing;

using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class SearchResult
    {
        #region Properties (8)

        /// <summary>
        /// Gets or sets SearchTextValidator.
        /// </summary>
        public static StringValidationRule SearchTextValidator
            = new StringValidationRule { MaxLength = 255 };

        /// <summary>
        /// Gets or sets the domain entity represented by this result
        /// </summary>
        public DomainEntity Entity { get; set; }

        /// <summary>
        /// Gets or sets the small icon image
        /// </summary>
        public Bitmap IconImageSmall { get; set; }

        /// <summary>
        /// Gets or sets whether this result is on an even row
        /// </summary>
        public bool IsEven { get; set; }

        /// <summary>
        /// Gets or sets the Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the ParentKey
        /// </summary>
        public string ParentKey { get; set; }

        /// <summary>
        /// Gets or sets the Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets the Information
        /// </summary>
        public virtual string Information
        { get { return (null); } }
        #endregion Properties

        #region Methods (5)

        /// <summary>
        /// Determines whether the specified object is a search result with the same key as this instance.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality depends on Key alone, so results of different types that share a Key
            // compare equal.
            var result = obj as SearchResult;

            if (result == null)
            {
                return (false);
            }

            if (Key == result.Key)
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Serves as a hash for this instance
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Key must already be set by one of the Populate methods before this result is hashed,
            // for example when it is added to a dictionary or set.
            return (Key.GetHashCode());
        }

        /// <summary>
        /// Populates the search results to be used for a standard Search Result Result
        /// </summary>
        public void PopulateSearchResult()
        {
            // This must run first, because the key and icon below read the Entity that subclasses
            // create here. The base version leaves Entity unchanged.
            PopulateDomainEntity();

            DomainEntity entity = Entity;
            // The key is the entity type name followed by the entity key in decimal. For example,
            // a Depot with key 42 gives "Depot42".
            Key = string.Format("{0}{1:d}", entity.GetType().Name, entity.EntityKey);
            // All top-level results hang under the fixed parent "Root".
            ParentKey = "Root";
            // The icon is looked up from the concrete entity type, not from the search result
            // type.
            IconImageSmall = EntityTypeAttributes.GetEntityTypeAttributes(Entity.GetType()).IconImageSmall;
        }

        /// <summary>
        /// Populates the search results to be used for a nested Search Result Result
        /// </summary>
        public void PopulateRelatedSearchResult(SearchResult parentSearchResult)
        {
            PopulateDomainEntity();

            DomainEntity entity = Entity;
            // The nested key is the parent entity key, a space, then the child key, e.g. "7 42",
            // with no type name. The parent's Entity must already be populated.
            Key = string.Format("{0} {1}", parentSearchResult.Entity.EntityKey, entity.EntityKey);
            // This links the child to the parent's Key, so the parent must be populated before its
            // children.
            ParentKey = parentSearchResult.Key;
            IconImageSmall = EntityTypeAttributes.GetEntityTypeAttributes(Entity.GetType()).IconImageSmall;
        }

        /// <summary>
        /// The PopulateDomainEntity
        /// </summary>
        protected virtual void PopulateDomainEntity()
        {
        }

        #endregion Methods
    }
}
