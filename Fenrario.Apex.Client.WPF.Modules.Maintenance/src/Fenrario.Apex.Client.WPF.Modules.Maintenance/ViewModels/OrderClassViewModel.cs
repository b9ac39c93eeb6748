/*
 * Edit model for an OrderClass that copies the entity's identifier, description and equipment type
 * restriction into bindable properties, validates them and writes them back. Populate fills the
 * properties and hands the restriction to the child EquipmentTypeRestrictionViewModel. PrepareItem
 * reverses that and stamps the business unit key captured at construction. Validate checks the
 * identifier, then the description, then the child, and runs the base checks last. The child is
 * registered with AddChild in the constructor, so it is part of the parent's child handling from
 * the start.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class OrderClassViewModel : EntityViewModel<OrderClass>
    {
        #region Members
        private SingleRegionContext _regionContext;
        private long _businessUnitEntityKey;
        private string _identifier;
        private string _description;
        #endregion

        #region Constructors
        public OrderClassViewModel(
            SingleRegionContext regionContext,
            IEntityCache<EquipmentType> equipmentTypeCache,
            IEntityChildrenViewModel<EquipmentType> entityChildrenViewModel)
        {
            _regionContext = regionContext;
            // The business unit key is read once here and reused by every PrepareItem; reading
            // Value throws InvalidOperationException if the region context holds no key.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            EquipmentTypeRestrictionViewModel = new EquipmentTypeRestrictionViewModel(equipmentTypeCache, entityChildrenViewModel);
            AddChild(EquipmentTypeRestrictionViewModel);
            // The standard properties tab is shown only when the current user's purchased features
            // include EquipmentTypes.
            ShowStandardPropertiesTab = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.EquipmentTypes);
        }
        #endregion

        #region Public Members
        public string Identifier
        {
            get
            {
                return this._identifier;
            }
            set
            {
                if (this._identifier != value)
                {
                    this._identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public EquipmentTypeRestrictionViewModel EquipmentTypeRestrictionViewModel
        {
            get;
            set;
        }
        #endregion

        #region Methods

        public override void Populate(OrderClass item, EntityEditState editState, Collection<OrderClass> existingEntities)
        {
            // The base call receives null instead of existingEntities, so the base is given no
            // list of other order classes.
            base.Populate(item, editState, null);

            // Only an existing item keeps its identifier; any other edit state starts with an
            // empty one, so that entity has to be given a new identifier before it passes
            // validation.
            if (editState == EntityEditState.Existing)
            {
                this.Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                this.Identifier = string.Empty;
            }

            this.Description = item.Description ?? string.Empty;

            // A missing restriction is created on the item itself, so the child view model always
            // receives an object to populate.
            if (item.EquipmentTypeRestriction == null)
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();

            this.EquipmentTypeRestrictionViewModel.Populate(item.EquipmentTypeRestriction);

            // Cleared after all values are loaded, so the editor starts from an unchanged state.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref OrderClass item)
        {
            base.PrepareItem(ref item);
            // The business unit key comes from the region context captured at construction, not
            // from the item.
            item.BusinessUnitEntityKey = this._businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;

            if (item.EquipmentTypeRestriction == null)
                item.EquipmentTypeRestriction = new EquipmentTypeRestriction();

            EquipmentTypeRestriction equipmentTypeRestriction = item.EquipmentTypeRestriction;
            // The child writes its state into the item's restriction object, which was created
            // just above when it was null.
            this.EquipmentTypeRestrictionViewModel.PrepareItem(ref equipmentTypeRestriction);

            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // Checks stop at the first failure, so only one message is returned: identifier, then
            // description, then the restriction, and the base rules run only when all three pass.
            ValidationResult validationResult = OrderClass.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = OrderClass.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = this.EquipmentTypeRestrictionViewModel.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            return base.Validate();
        }
        #endregion
    }
}
