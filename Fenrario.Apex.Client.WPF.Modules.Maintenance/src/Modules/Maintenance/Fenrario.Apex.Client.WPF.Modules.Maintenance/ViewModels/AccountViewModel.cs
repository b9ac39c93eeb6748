using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	/// <summary>
	/// Implements the <see cref="EntityViewModel{T}" /> for the <see cref="Account"/> entity.
	/// </summary>
    public class AccountViewModel : EntityViewModel<Account>
	{
		#region Fields

		private long _businessUnitEntityKey;
		private string _identifier;
		private string _description;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AccountViewModel" /> class.
		/// </summary>
		/// <param name="regionContext">The region context.</param>
		public AccountViewModel(SingleRegionContext regionContext)
		{
			// Value throws if the region context has no business unit key. The key is captured
			// once and stamped on every prepared item.
			_businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
			ShowStandardPropertiesTab = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the Identifier.
		/// </summary>
		public string Identifier
		{
			get { return _identifier; }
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
		/// Gets or sets the Description.
		/// </summary>
		public string Description
		{
			get { return _description; }
			set
			{
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Populates the values in the view model using the model provided and sets the edit state as specified.
		/// </summary>
		/// <param name="item">The entity to get values from.</param>
		/// <param name="editState">State of the edit.</param>
		/// <param name="existingEntities">The collection of existing sibling entities, if any.</param>
		public override void Populate(Account item, EntityEditState editState, Collection<Account> existingEntities)
		{
			// The base class never receives the sibling entities, because null is passed instead
			// of existingEntities.
			base.Populate(item, editState, null);

			// Only populate the Identifier if we are adding a new entity. We don't want to allow changes.
			if (editState == EntityEditState.Existing)
			{
				Identifier = item.Identifier != null ? item.Identifier : string.Empty;
			}
			else
			{
				// Every edit state other than Existing starts with an empty identifier.
				Identifier = string.Empty;
			}

			Description = item.Description != null ? item.Description : string.Empty;

			// The setters above raise change notifications. This reset must stay after them, so
			// that loading an item does not count as an unsaved edit.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Prepares the values from the view model to the item before save.
		/// </summary>
		/// <param name="item">The entity to get values from the view model.</param>
		public override void PrepareItem(ref Account item)
		{
			base.PrepareItem(ref item);

			// The business unit always comes from the region context, whatever the item held
			// before.
			item.BusinessUnitEntityKey = _businessUnitEntityKey;
			item.Identifier = Identifier;
			item.Description = Description;
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Validates the values in the view model.
		/// </summary>
		public override System.Windows.Controls.ValidationResult Validate()
		{
			// Validate the Identifier.
			System.Windows.Controls.ValidationResult validationResult = Account.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);

			// The first failure is returned. Description is checked only when the identifier is
			// valid, and base validation runs last.
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			// Validate the Description.
			validationResult = Account.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);

			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			return base.Validate();
		}
		#endregion
	}
}
