namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Windows.Controls;
	using Microsoft.Practices.ServiceLocation;
	using Microsoft.Practices.Unity;
	using Fenrario.Apex.Client.Common.Core.Models;
	using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
	using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
	using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

	/// <summary>
	/// Represents an editable view of <see cref="SKU"/>
	/// </summary>
	public class SKUViewModel : EntityViewModel<SKU>
	{
		/// <summary>
		/// The region context for this SKU view model
		/// </summary>
		private SingleRegionContext _regionContext;

		/// <summary>
		/// The business unit entity key for this view model
		/// </summary>
		private long _businessUnitEntityKey;

		/// <summary>
		/// Identifier for the <see cref="SKU"/> being edited.
		/// </summary>
		private string _identifier;

		/// <summary>
		/// Description for the <see cref="SKU"/> being edited.
		/// </summary>
		private string _description;

		/// <summary>
		/// PackageType for the <see cref="SKU"/> being edited.
		/// </summary>
		private PackageType _packageType;

		/// <summary>
		/// Lookup text for PackageType for the <see cref="SKU"/> being edited.
		/// </summary>
		private string _packageTypeLookupText;

		/// <summary>
		/// ProductType for the <see cref="SKU"/> being edited.
		/// </summary>
		private ProductType _productType;

		/// <summary>
		/// Lookup text for ProductType for the <see cref="SKU"/> being edited.
		/// </summary>
		private string _productTypeLookupText;

		/// <summary>
		/// Initializes a new instance of the <see cref="SKUViewModel"/> class.
		/// </summary>
		/// <param name="container">The container for dependency injection.</param>
		/// <param name="regionContext">The region context.</param>
		/// <param name="entityDetailListControlViewModel">The Entity DetailList Control ViewModel</param>
		/// <param name="hazmatClassificationsViewModel">A <see cref="IHazmatClassificationsViewModel"/> value to initialize properties with.</param>
		public SKUViewModel(
			IUnityContainer container,
			SingleRegionContext regionContext,
			IEntityDetailListViewModel<SKUServiceTimeDetail> entityDetailListControlViewModel,
			IHazmatClassificationsViewModel hazmatClassificationsViewModel)
		{
			_regionContext = regionContext;
			// Captured once and stamped on every SKU in PrepareItem, whatever the region context
			// holds later.
			_businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
			this.SupportsHazmat = this.GetSupportsHazmat();

			this.EntityDetailListViewModel = entityDetailListControlViewModel;
			// Save permission is evaluated once, at construction.
			EntityDetailListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(SKU));
			AddChild(this.EntityDetailListViewModel);

			this.HazmatClassificationsViewModel = hazmatClassificationsViewModel;
			AddChild(hazmatClassificationsViewModel);
		}

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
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
					this.OnPropertyChanged("Identifier");
				}
			}
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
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
					this.OnPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Gets or sets the package type.
		/// </summary>
		public PackageType PackageType
		{
			get
			{
				return _packageType;
			}

			set
			{
				if (_packageType != value)
				{
					_packageType = value;
					this.OnPropertyChanged("PackageType");
				}

				// The lookup text follows a non-null type silently. Setting null leaves the old
				// text, which is why Populate clears it separately.
				if (value != null)
				{
					_packageTypeLookupText = value.ToString();
				}
			}
		}

		/// <summary>
		/// Gets or sets the lookup text for the package type.
		/// </summary>
		public string PackageTypeLookupText
		{
			get
			{
				return _packageTypeLookupText;
			}

			set
			{
				if (_packageTypeLookupText != value)
				{
					_packageTypeLookupText = value;
					this.OnPropertyChanged("PackageTypeLookupText", false, false);
				}
			}
		}

		/// <summary>
		/// Gets or sets the product type.
		/// </summary>
		public ProductType ProductType
		{
			get
			{
				return _productType;
			}

			set
			{
				if (_productType != value)
				{
					_productType = value;
					this.OnPropertyChanged("ProductType");
				}

				if (value != null)
				{
					_productTypeLookupText = value.ToString();
				}
			}
		}

		/// <summary>
		/// Gets or sets the lookup text for the product type.
		/// </summary>
		public string ProductTypeLookupText
		{
			get
			{
				return _productTypeLookupText;
			}

			set
			{
				if (_productTypeLookupText != value)
				{
					_productTypeLookupText = value;
					this.OnPropertyChanged("ProductTypeLookupText", false, false);
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Hazmat tab
		/// should be visible.
		/// </summary>
		public bool IsHazmatTabVisible
		{
			get
			{
				return this.SupportsHazmat
					   && _regionContext.BusinessUnit.UseLineItems;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether <see cref="SKU"/>s support Hazmat.
		/// </summary>
		public bool SupportsHazmat { get; set; }

		/// <summary>
		/// Gets the title to display on the Hazmat Tab header
		/// based on the countries hazmat regulation term.
		/// </summary>
		public string HazmatTitle
		{
			get
			{
				var country = _regionContext.BusinessUnit.DefaultCountry;
				// A null country falls back to the Hazmat title. The comparison is ordinal and
				// case-sensitive.
				if (country != null && !country.ISO3Abbr.Equals("USA"))
				{
					return SKUEditView.DangerousGoodsTabTitle;
				}

				return SKUEditView.HazmatTabTitle;
			}
		}

		/// <summary>
		/// Gets or sets the HazmatClassifications control ViewModel.
		/// </summary>
		public IHazmatClassificationsViewModel HazmatClassificationsViewModel { get; set; }

		/// <summary>
		/// Gets or sets the Service Time Detail Entity Detail List
		/// </summary>
		public IEntityDetailListViewModel<SKUServiceTimeDetail> EntityDetailListViewModel { get; set; }

		/// <summary>
		/// Validates the ViewModel
		/// </summary>
		/// <returns>ValidationResult object.</returns>
		public override ValidationResult Validate()
		{
			// Checks run in tab order and return the first failure. Base validation only runs
			// after all of them pass.
			var validationResult = SKU.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			validationResult = SKU.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			// A null type with leftover text means the typed text did not resolve to a package
			// type.
			if (this.PackageType == null && !string.IsNullOrEmpty(this.PackageTypeLookupText))
			{
				return new ValidationResult(false, string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Common.Core.Resources.ProjectResources.PackageTypeTitle));
			}

			validationResult = SKU.PackageTypeValidator.Validate(this.PackageType, CultureInfo.CurrentUICulture);
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			if (this.ProductType == null && !string.IsNullOrEmpty(this.ProductTypeLookupText))
			{
				return new ValidationResult(false, string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Common.Core.Resources.ProjectResources.ProductTypeTitle));
			}

			validationResult = SKU.ProductTypeValidator.Validate(this.ProductType, CultureInfo.CurrentUICulture);
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			var currentRegion = SingleRegionContext.Current;
			// Applies only when identifier syncing is enabled. Deleted package types are exempt
			// from the region visibility check.
			if (this.PackageType != null && UserPermissions.HasSyncRelatedEntitiesById && currentRegion.BusinessUnit != null && currentRegion.BusinessUnit.AllowRelatedEntityIdentifierSyncing && !this.PackageType.IsDeleted && !this.PackageType.IsVisibleInRegion(currentRegion.Region))
			{
				var pkgTypeMsg = "Package Type - '" + this.PackageType.Identifier + "'";

				var validationMsg = new StringBuilder();
				validationMsg.AppendFormat(
						"{0}: {1}",
						SKUEditView.GeneralTabTitle,
						string.Format(Common.Core.Resources.ProjectResources.ItemNotVisibleInCurrentRegion, pkgTypeMsg));

				return new ValidationResult(false, validationMsg);
			}

			return base.Validate();
		}

		/// <summary>
		/// Called to populate the <see cref="SKUViewModel"/> with the specified object.
		/// </summary>
		/// <param name="item">Item to be edited.</param>
		/// <param name="editState">the entity's edit state</param>
		/// <param name="existingEntities">unused</param>
		public override void Populate(SKU item, EntityEditState editState, Collection<SKU> existingEntities)
		{
			// existingEntities is never used, because base always receives null.
			base.Populate(item, editState, null);

			// Populate read only controls.
			if (editState == EntityEditState.Existing)
			{
				// Only existing SKUs keep their identifier. New SKUs and copies start blank, so an
				// identifier must be entered.
				Identifier = item.Identifier ?? string.Empty;
			}
			else
			{
				Identifier = string.Empty;
			}
			
			Description = item.Description ?? string.Empty;

			// The same syncing condition that Validate checks.
			bool isNewBus = UserPermissions.HasSyncRelatedEntitiesById && SingleRegionContext.Current.BusinessUnit != null && SingleRegionContext.Current.BusinessUnit.AllowRelatedEntityIdentifierSyncing;

			// A key of zero or less counts as no package type.
			if (item.PackageType != null && item.PackageType.EntityKey > 0)
			{
				var entityDataService = ServiceLocator.Current
					.GetInstance<IEntityDataService<PackageType>>();

				var synchedPkgType = default(PackageType);
				if (isNewBus)
				{
					// The override copies business unit, key, customer and extension data. Region
					// is not copied.
					var singleRegionContext = new SingleRegionContext
					{
						BusinessUnit = entityDataService.RegionContext.BusinessUnit,
						BusinessUnitEntityKey = entityDataService.RegionContext.BusinessUnitEntityKey,
						Customer = entityDataService.RegionContext.Customer,
						ExtensionData = entityDataService.RegionContext.ExtensionData,
					};

					entityDataService.RegionContextOverride = singleRegionContext;
					// Looks up by PackageTypeEntityKey, not by PackageType.EntityKey. A null
					// result falls back to the item's own package type.
					synchedPkgType = entityDataService.RetrieveEntityByKey(item.PackageTypeEntityKey, null);
				}

				if (synchedPkgType != null)
				{
					this.PackageType = synchedPkgType;
				}
				else
				{
					this.PackageType = item.PackageType;
				}
			}
			else
			{
				this.PackageType = null;
				this.PackageTypeLookupText = string.Empty;
			}

			if (item.ProductType != null && item.ProductType.EntityKey > 0)
			{
				this.ProductType = item.ProductType;
			}
			else
			{
				this.ProductType = null;
				this.ProductTypeLookupText = string.Empty;
			}

			this.HazmatClassificationsViewModel.HazmatClassifications = item.HazmatTypeFlags;

			// Populate the ServiceTimeDetails
			this.EntityDetailListViewModel.Populate(item.ServiceTimeDetails, this.EditState);

			// The setters above raise change notifications, so the flag is cleared once binding is
			// done.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Prepares the <see cref="SKU"/> for saving.
		/// </summary>
		/// <param name="item"><see cref="SKU"/> to prepare.</param>
		public override void PrepareItem(ref SKU item)
		{
			// Base preparation runs first, and the fields below overwrite whatever it set.
			base.PrepareItem(ref item);

			item.BusinessUnitEntityKey = _businessUnitEntityKey;

			item.Identifier = Identifier;
			item.Description = Description;
			item.PackageType = PackageType;
			item.ProductType = ProductType;
			item.HazmatTypeFlags = HazmatClassificationsViewModel.HazmatClassifications;
			// Snapshot into a new array, so the saved SKU does not share the list view model's
			// collection.
			item.ServiceTimeDetails = new List<SKUServiceTimeDetail>(EntityDetailListViewModel.Items).ToArray();

			HasUnsavedChanges = false;
		}
	}
}
