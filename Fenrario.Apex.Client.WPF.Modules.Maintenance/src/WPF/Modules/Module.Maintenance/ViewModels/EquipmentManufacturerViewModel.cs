/*
 * Edits an equipment manufacturer's identifier and description for the business unit of the region
 * context given at construction. Populate copies the text from the entity and turns null into
 * empty strings. PrepareItem writes the text back together with the business unit key. Validate
 * checks the identifier before deferring to the base rules. The standard properties tab is turned
 * off for this editor.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    /// <summary>
    /// View Model of <see cref="EquipmentManufacturer"/>.
    /// </summary>
    public class EquipmentManufacturerViewModel : EntityViewModel<EquipmentManufacturer>
    {
        private SingleRegionContext _regionContext;
        private long _businessUnitEntityKey;
        private string _description;
        private string _identifier;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentManufacturerViewModel"/> class.
        /// </summary>
        /// <param name="regionContext">Current region context.</param>
        public EquipmentManufacturerViewModel(SingleRegionContext regionContext)
        {
            _regionContext = regionContext;
            // Captured once here; PrepareItem stamps every saved manufacturer with this value, so
            // later changes to the region context do not affect it.
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            ShowStandardPropertiesTab = false;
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
                    OnPropertyChanged("Description");
                }
            }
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
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <inheritdoc />
        public override void Populate(EquipmentManufacturer item, EntityEditState editState, Collection<EquipmentManufacturer> existingEntities)
        {
            base.Populate(item, editState);

            // Only an existing entity keeps its identifier; a new one starts blank even if the
            // passed item carries one, while the description is copied either way.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;

            // Reset after the setters run, so the loaded values count as unchanged.
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref EquipmentManufacturer item)
        {
            base.PrepareItem(ref item);

            // Every prepared item gets the key captured in the constructor, after base.PrepareItem
            // has run.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;

            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override ValidationResult Validate()
        {
            // The identifier rule uses the current UI culture and short-circuits: base validation
            // runs only if it passes.
            var result = EquipmentManufacturer.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }
    }
}
