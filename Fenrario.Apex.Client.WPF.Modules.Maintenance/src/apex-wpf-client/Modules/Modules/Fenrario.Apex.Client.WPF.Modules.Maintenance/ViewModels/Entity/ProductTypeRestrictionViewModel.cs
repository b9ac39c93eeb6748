using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Primary view model for <see cref="Fenrario.Apex.Client.Common.Core.Models.ProductTypeRestriction"/>.
    /// </summary>
    public class ProductTypeRestrictionViewModel : EditableViewModel
    {
        #region Member Variables

        /// <summary>
        /// Allow means the resource may handle only the assigned product types. Disallow means it
        /// may handle every product type except the assigned ones.
        /// </summary>
        private AllowDisallow _productTypeRestrictionsRule;
        private readonly IEntityCache<ProductType> _productTypeCache;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductTypeRestrictionViewModel"/> class.
        /// </summary>
        public ProductTypeRestrictionViewModel(IEntityCache<ProductType> productTypeCache,
            IEntityChildrenViewModel<ProductType> entityChildrenViewModel): base()
        {
            _productTypeCache = productTypeCache;
            EntityChildrenViewModel = entityChildrenViewModel;
            // The children view model is stored and also registered as a child of this editable
            // view model.
            base.AddChild(entityChildrenViewModel);
        }

        /// <summary>
        /// Gets or sets the viewmodel managing the entity children.
        /// </summary>
        public IEntityChildrenViewModel<ProductType> EntityChildrenViewModel { get; set; }

        /// <summary>
        /// Gets or sets the product type restrictions rule, which when selected defines 
        /// whether the resource is allowed to handle only the specified product types 
        /// or allowed to handle all product types with the exclusion of the specified ones.
        /// </summary>
        public AllowDisallow ProductTypeRestrictionsRule
        {
            get { return _productTypeRestrictionsRule; }
            set
            {
                _productTypeRestrictionsRule = value;
                OnPropertyChanged("ProductTypeRestrictionsRule");
            }
        }

        #region IEditableViewModel Implementation

        /// <summary>
        /// Populates the view with the given item.
        /// </summary>
        /// <param name="item">Item to populate with.</param>
        public void Populate(ProductTypeRestriction item)
        {
            this.ProductTypeRestrictionsRule = item.Rule;
            // The rule is set before the lists are filled, and the unsaved flag is cleared only
            // after both, so loading counts as no change.
            this.PopulateChildrenViewModel(item);
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the user specified changes on the item.
        /// </summary>
        /// <param name="item">Item to prepare.</param>
        public void PrepareItem(ref ProductTypeRestriction item)
        {
            item.Rule = this.ProductTypeRestrictionsRule;
            // Only the keys of the assigned list are written. Keys dropped during populate because
            // they were missing or deleted disappear from the item on save.
            item.ProductTypeEntityKeys = this.EntityChildrenViewModel.GetAssignedEntitiesKeys();
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates fields and properties of the view model.
        /// </summary>
        /// <returns>The validation result of the restriction rule.</returns>
        public override ValidationResult Validate()
        {
            // Only the restriction rule is checked here; base.Validate is not called.
            ValidationResult result = this.ValidateRestrictions();

            return result;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Populates the child view model filling in the assigned and unassigned products based on the allow/disallow rules.
        /// </summary>
        /// <param name="item">The item populating from.</param>
        private void PopulateChildrenViewModel(ProductTypeRestriction item)
        {
            // Populate the children list with current assigned entities
            this.EntityChildrenViewModel.UnassignedEntities.Clear();
            // Both lists are emptied before refilling, so repeated populates do not accumulate
            // entries.
            this.EntityChildrenViewModel.AssignedEntities.Clear();

            if (item.ProductTypeEntityKeys != null)
            {
                foreach (long productTypeKey in item.ProductTypeEntityKeys)
                {
                    // A key that no longer resolves, or that points at a deleted product type, is
                    // skipped without an error.
                    ProductType productType = EntityLookupTool.LookupEntityByKey<ProductType>(productTypeKey, false, false);

                    if (productType != null && productType.IsDeleted == false)
                    {
                        this.EntityChildrenViewModel.AssignedEntities.Add(productType);
                    }
                }
            }

            // Every non-deleted cached type that is not assigned becomes unassigned. Membership
            // uses ProductType equality through Contains.
            foreach (ProductType productType in _productTypeCache.Cache)
            {
                if (!this.EntityChildrenViewModel.AssignedEntities.Contains(productType) && productType.IsDeleted == false)
                {
                    this.EntityChildrenViewModel.UnassignedEntities.Add(productType);
                }
            }
        }

        /// <summary>
        /// Validates whether rule has been properly setup depending on the Allow/Disallow selection.
        /// </summary>
        private ValidationResult ValidateRestrictions()
        {
            var isProductTypeRuleError = false;

            // Allow with nothing assigned would permit no product type at all.
            if (this.ProductTypeRestrictionsRule == AllowDisallow.Allow && this.EntityChildrenViewModel.AssignedEntities.Count < 1)
            {
                isProductTypeRuleError = true;
            }

            // Disallow with nothing left unassigned would exclude every type. For example, with 3
            // types all assigned, the unassigned count is 0 and this fails.
            if (this.ProductTypeRestrictionsRule == AllowDisallow.Disallow && this.EntityChildrenViewModel.UnassignedEntities.Count < 1)
            {
                isProductTypeRuleError = true;
            }

            if (isProductTypeRuleError)
            {
                return new ValidationResult(false, ProjectResources.ProductTypeRestrictionsRuleError);
            }

            return new ValidationResult(true, null);
        }

        #endregion
    }
}
