using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// View model for editing a <see cref="ProductType"/>.
    /// </summary>
    public class ProductTypeViewModel : EntityViewModel<ProductType>
    {
        #region Properties

        /// <summary>
        /// The region context must carry a business unit key at construction, because its value is
        /// captured here and reused on every save.
        /// </summary>
        private readonly SingleRegionContext _regionContext;
        private readonly IEntityCache<ProductType> _entityCache;
        private readonly long _businessUnitEntityKey;

        private Color _color;
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>The color.</value>
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                // The change notification is raised even when the same color is assigned again,
                // unlike the string properties below.
                OnPropertyChanged("Color");
            }
        }

        private string _description;
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        private string _identifier;
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the additionalColors which represent colors of existing entities.
        /// </summary>
        /// <value>The additionalColors.</value>
        public ObservableCollection<Color> AdditionalColors { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductTypeViewModel"/> class.
        /// </summary>
        public ProductTypeViewModel(SingleRegionContext regionContext, IEntityCache<ProductType> entityCache)
        {
            _regionContext = regionContext;
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            _entityCache = entityCache;
            AdditionalColors = new ObservableCollection<Color>();
            // The colors of existing product types are gathered once, here only, and are not
            // refreshed when the cache changes later.
            AddAdditionalColors();
        }

        #region Methods

        /// <summary>
        /// Adds the additional colors.
        /// </summary>
        private void AddAdditionalColors()
        {
            AdditionalColors.Clear();

            for (int i = 0; i < _entityCache.Count; i++)
            {
                // One entry per cached entity, so shared colors repeat.
                AdditionalColors.Add(_entityCache.GetEntityByIndex(i, true).Color);
            }
        }

        /// <summary>
        /// Populates the view with the given item.
        /// </summary>
        /// <param name="item">Item to populate with.</param>
        /// <param name="editState">State of the editor.</param>
        /// <param name="existingEntities">The existing entities.</param>
        public override void Populate(ProductType item,
            EntityEditState editState,
            Collection<ProductType> existingEntities)
        {
            // The base populate always receives null for the existing entities.
            base.Populate(item, editState, null);

            //only blank out the identifier if we are adding something.  no need to auto generate if
            //we are in edit mode
            if (editState == EntityEditState.Existing)
            {
                // Only existing items keep their identifier; a null one becomes empty so the
                // validator gets a string.
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;
            // The model color goes through a nullable System.Windows.Media.Color so that a missing
            // value falls back to a random color. PrepareItem converts back with ToMediaColor.
            Color = (System.Windows.Media.Color?)item.Color ?? Color.ChooseRandomColor(null);
            // Cleared after the setters so a freshly loaded item shows no unsaved changes.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the user specified changes on the item.
        /// </summary>
        /// <param name="item">Item to prepare.</param>
        public override void PrepareItem(ref ProductType item)
        {
            base.PrepareItem(ref item);

            // Uses the business unit key captured at construction, not the region context's value
            // at save time.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.Color = Color.ToMediaColor();
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates fields and properties of the view model.
        /// </summary>
        /// <returns>The combined validation results of the child view models.</returns>
        public override ValidationResult Validate()
        {
            ValidationResult result = ProductType.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            // The identifier error takes precedence; base validation runs only once the identifier
            // passes.
            return result.IsValid == true ? base.Validate() : result;
        }

        #endregion
    }
}
