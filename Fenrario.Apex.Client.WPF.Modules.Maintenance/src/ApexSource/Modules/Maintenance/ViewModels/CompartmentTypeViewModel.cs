/*
 * Edits a CompartmentType entity. Populate copies the entity's identifier, description, mixable
 * flag and product type restriction into bindable properties and a child restriction view model.
 * PrepareItem writes them back, together with the business unit key captured at construction.
 * Validate checks the identifier, then the description, then the child, then the base rules, and
 * returns the first failure. Populate and PrepareItem both attach an empty ProductTypeRestriction
 * to the entity when it has none, so the child always gets an object, and both end by clearing
 * HasUnsavedChanges.
 */
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CompartmentTypeViewModel : EntityViewModel<CompartmentType>
    {
        private SingleRegionContext _regionContext;

        private long _businessUnitEntityKey;

        private string _identifier;
        private string _description;
        private bool _isMixable;

        public CompartmentTypeViewModel(SingleRegionContext regionContext, IEntityCache<ProductType> productTypeCache,
            IEntityChildrenViewModel<ProductType> entityChildrenViewModel)
        {
            _regionContext = regionContext;
            // The key is read once here, so every prepared entity carries the business unit
            // current when this editor was built, whatever changes later.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;

            ProductTypeRestrictionViewModel =
                new ProductTypeRestrictionViewModel(productTypeCache, entityChildrenViewModel);
            AddChild(ProductTypeRestrictionViewModel);

            ShowStandardPropertiesTab = true;
        }

        #region Properties

        public string Identifier
        {
            get { return _identifier; }
            set
            {
                // Returning early on an equal value keeps the binding from getting a change
                // notification when nothing changed; the other setters follow the same rule.
                if (_identifier == value) return;

                _identifier = value;
                OnPropertyChanged("Identifier");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value) return;

                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public bool IsMixable
        {
            get { return _isMixable; }
            set
            {
                if (_isMixable == value)
                    return;

                _isMixable = value;
                OnPropertyChanged("IsMixable");
            }
        }

        public ProductTypeRestrictionViewModel ProductTypeRestrictionViewModel { get; set; }

        #endregion

        public override void Populate(CompartmentType item, EntityEditState editState,
            System.Collections.ObjectModel.Collection<CompartmentType> existingEntities)
        {
            base.Populate(item, editState, null);

            // Only an existing entity keeps its identifier. New and any other edit state start
            // with an empty one, so a copied entity needs a fresh identifier before it passes
            // IdentifierValidator.
            if (editState == EntityEditState.Existing)
                Identifier = item.Identifier ?? string.Empty;
            else
                Identifier = string.Empty;
            Description = item.Description ?? string.Empty;
            IsMixable = item.IsMixable;

            // This mutates the passed entity, so the caller's object gains an empty restriction if
            // it had none.
            if (item.ProductTypeRestriction == null)
                item.ProductTypeRestriction = new ProductTypeRestriction();
            ProductTypeRestrictionViewModel.Populate(item.ProductTypeRestriction);

            // Cleared only after every property and the child have been filled, so a freshly
            // loaded editor starts out clean.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref CompartmentType item)
        {
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.IsMixable = IsMixable;

            if (item.ProductTypeRestriction == null)
                item.ProductTypeRestriction = new ProductTypeRestriction();
            var productTypeRestriction = item.ProductTypeRestriction;
            // The child writes its values into the restriction object already attached to item.
            ProductTypeRestrictionViewModel.PrepareItem(ref productTypeRestriction);
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and stop at the first failure, so only one message is
            // reported at a time.
            ValidationResult result = CompartmentType.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = CompartmentType.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = ProductTypeRestrictionViewModel.Validate();
            if (!result.IsValid) return result;

            return base.Validate();
        }
    }
}
