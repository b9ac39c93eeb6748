/*
 * Edits a package type's identifier, description and equivalency factor through change-notifying
 * properties. Populate copies an entity into them, PrepareItem writes them back into an entity,
 * and Validate checks them against validators exposed by PackageType. Both Populate and
 * PrepareItem clear HasUnsavedChanges after the property writes, so the view model reads as
 * unchanged right after loading or saving.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class PackageTypeViewModel : EntityViewModel<PackageType>
    {
        private string _identifier;
        private string _description;
        private double _equivalencyFactor;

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

        public double EquivalencyFactor
        {
            get { return _equivalencyFactor; }
            set
            {
                if (_equivalencyFactor != value)
                {
                    _equivalencyFactor = value;
                    OnPropertyChanged("EquivalencyFactor");
                }
            }
        }

        public override void Populate(PackageType item, EntityEditState editState, Collection<PackageType> existingEntities)
        {
            // The base call receives null instead of existingEntities.
            base.Populate(item, editState, null);
            // Only an existing entity keeps its identifier. Any other edit state starts with a
            // blank identifier, while the description and factor are still taken from item.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            // A null description becomes an empty string, so the validator always receives a
            // string.
            Description = item.Description ?? string.Empty;
            EquivalencyFactor = item.EquivalencyFactor;

            // This runs after every setter, so the property writes just made by loading do not
            // leave the model flagged as changed.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref PackageType item)
        {
            // The base step runs first, and the three edited values are then written onto the same
            // item reference.
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.Description = Description;
            item.EquivalencyFactor = EquivalencyFactor;

            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // The checks run in a fixed order and stop at the first failure. If the identifier is
            // invalid, that result is returned and neither the description nor the factor is
            // checked. Messages use the current UI culture.
            ValidationResult result = PackageType.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PackageType.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = PackageType.EquivalencyFactorValidator.Validate(EquivalencyFactor, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // The base validation is reached only when all three field checks pass.
            return base.Validate();
        }
    }
}
