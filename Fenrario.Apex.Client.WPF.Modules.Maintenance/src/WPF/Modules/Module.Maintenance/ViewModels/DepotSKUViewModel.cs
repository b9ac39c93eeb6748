/*
 * Edits one depot SKU entry: the SKU chosen for the depot, its minimum quantity, its threshold
 * size field and a child QuantitiesViewModel holding costs. Populate loads an entity together with
 * the depot's existing entries. Validate checks costs first, then that a SKU is chosen and is not
 * already used by another entry. PrepareItem writes the edited values back to the entity. Populate
 * must run before Validate, because the duplicate check reads the collection that Populate stores.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.Common.Core.Models;
    using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

    /// <summary>
    /// This class is a view model for maintaining Depot SKUs
    /// </summary>
    public class DepotSKUViewModel : EntityViewModel<DepotSKU>
    {
        /// <summary>
        /// Entries already in the depot, stored by Populate and searched by Validate for a SKU key
        /// clash.
        /// </summary>
        private Collection<DepotSKU> _existingEntities;
        private SKU _selectedSku;
        /// <summary>
        /// SKU the entry had when it was loaded for editing; Validate skips the clash check while
        /// the selection keeps this key, so an entry never conflicts with itself.
        /// </summary>
        private SKU _originalSku;
        private string _skuLookupText;
        private double _minimumSkuQuantity;
        private Field _minimumSkuSizeQuantity;

        /// <summary>
        /// Initializes a new instance of the <see cref="DepotSKUViewModel" /> class.
        /// </summary>
        public DepotSKUViewModel()
            : base(ProjectResources.DepotSKUTitle)
        {
            Costs = new QuantitiesViewModel();
            // Registered as a child of this view model; Populate, Validate and PrepareItem also
            // call into it directly.
            AddChild(Costs);
        }

        /// <summary>
        /// Gets or sets the <see cref="SKU"/> selected to be added to the depot.
        /// </summary>
        public SKU SelectedSKU
        {
            get
            {
                return _selectedSku;
            }

            set
            {
                if (!ReferenceEquals(_selectedSku, value))
                {
                    _selectedSku = value;
                }

                // Raised even when the same reference is assigned again.
                OnPropertyChanged("SelectedSKU");

                if (value != null)
                {
                    // Writes the backing field rather than SKULookupText, so no SKULookupText
                    // change is raised; a null selection leaves the old text in place.
                    _skuLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets a lookup text for the sku selection.
        /// </summary>
        public string SKULookupText
        {
            get
            {
                return _skuLookupText;
            }

            set
            {
                if (_skuLookupText != value)
                {
                    _skuLookupText = value;
                    OnPropertyChanged("SKULookupText");
                }
            }
        }

        /// <summary>
        /// Gets a <see cref="QuantitiesViewModel"/> that represents the monetary costs assigned to the <see cref="DepotSKUViewModel"/>
        /// </summary>
        public QuantitiesViewModel Costs { get; private set; }

        /// <summary>
        /// Gets or sets the minimum sku quantity
        /// </summary>
        public double MinimumSkuQuantity
        {
            get
            {
                return _minimumSkuQuantity;
            }

            set
            {
                if (value != _minimumSkuQuantity)
                {
                    _minimumSkuQuantity = value;
                    OnPropertyChanged("MinimumSkuQuantity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum sku size quantity
        /// </summary>
        public Field MinimumSkuSizeQuantity
        {
            get
            {
                return _minimumSkuSizeQuantity;
            }

            set
            {
                if (value != _minimumSkuSizeQuantity)
                {
                    _minimumSkuSizeQuantity = value;
                    OnPropertyChanged("MinimumSkuSizeQuantity");
                }
            }
        }

        /// <inheritdoc />
        public override ValidationResult Validate()
        {
            // Cost errors take priority: they are returned before any SKU check runs.
            ValidationResult validationResult = Costs.Validate();

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            if (SelectedSKU == null || SelectedSKU.EntityKey == 0L)
            {
                validationResult = new ValidationResult(
                    false, 
                    ProjectResources.SelectSKUValidationMessage);
            }

            // For a new entry _originalSku is null, so the lifted comparison is true and any
            // selected SKU is checked. Example: an entry loaded with key 5 and left at 5 skips the
            // check; changing it to 7 while another entry has SKUEntityKey 7 yields the conflict
            // error.
            if (SelectedSKU != null && SelectedSKU.EntityKey != _originalSku?.EntityKey)
            {
                if (_existingEntities.Any(sku => sku.SKUEntityKey == SelectedSKU.EntityKey))
                {
                    validationResult = new ValidationResult(
                        false, 
                        ProjectResources.SelectSkuConflictError);
                }
            }

            return validationResult;
        }

        /// <inheritdoc />
        public override void Populate(DepotSKU item, EntityEditState editState, Collection<DepotSKU> existingEntities)
        {
            base.Populate(item, editState);

            _existingEntities = existingEntities;

            if (editState == EntityEditState.Existing)
            {
                _originalSku = item.SKU;
                SelectedSKU = item.SKU;
            }
            else
            {
                // A new entry starts with no SKU, so Validate reports that one must be chosen.
                SelectedSKU = null;
            }

            MinimumSkuQuantity = item.MinimumSkuQuantity;
            MinimumSkuSizeQuantity = item.ThresholdSize;
            Costs.Populate(item.Costs, true);

            // Cleared after the setters above run, so a freshly loaded entry counts as unchanged.
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref DepotSKU item)
        {
            base.PrepareItem(ref item);

            item.SKU = SelectedSKU;

            // A fresh Quantities is filled by the child view model and then assigned, so the
            // entity's previous Costs object is replaced rather than edited.
            var costs = new Quantities();
            Costs.PrepareItem(ref costs);
            item.Costs = costs;
            item.MinimumSkuQuantity = MinimumSkuQuantity;
            item.ThresholdSize = MinimumSkuSizeQuantity;

            // Cleared once the edited values have been written back to the entity.
            HasUnsavedChanges = false;
        }
    }
}
