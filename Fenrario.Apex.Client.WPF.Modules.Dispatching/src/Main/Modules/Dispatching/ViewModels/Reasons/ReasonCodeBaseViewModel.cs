/*
 * Edits a reason code entity through bindable Identifier, Description and NewItem properties.
 * Populate loads them from an entity, Validate checks them, and PrepareItem writes them back onto
 * the entity. An existing entity keeps its identifier. Any other edit state starts with an empty
 * identifier and NewItem set to true. Populate and PrepareItem both end by clearing
 * HasUnsavedChanges, so loading or writing back leaves the model with no pending changes.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    ///  Base class for ReasonCode view models.
    /// </summary>
    /// <typeparam name="T">Any decendant of ReasonCodeBase.</typeparam>
    public class ReasonCodeBaseViewModel<T> : EntityViewModel<T> where T : ReasonCodeBase
    {
        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each reason-code type T
        /// gets its own pair of validators, shared by all its view models. Identifiers are limited
        /// to MaxLength 3.
        /// </summary>
        private static readonly IdentifierValidationRule ReasonCodeIdentifierValidator = new IdentifierValidationRule { MaxLength = 3 };
        private static readonly DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        private string _identifier;
        private string _description;
        private bool _newItem;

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

        public bool NewItem
        {
            get { return _newItem; }
            set
            {
                if (_newItem != value)
                {
                    _newItem = value;
                    OnPropertyChanged("NewItem");
                }
            }
        }

        /// <summary>
        /// The base Populate runs first. Only the Existing state copies the entity's identifier,
        /// with null turned into an empty string. Any other state blanks the identifier even if the
        /// entity carries one. Description is copied as-is in both branches, so it can be null.
        /// </summary>
        public override void Populate(T item, EntityEditState editState, Collection<T> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
                NewItem = false;
            }
            else
            {
                Identifier = string.Empty;
                NewItem = true;
            }

            Description = item.Description;
            // This is reset after the three setters have run, so freshly loaded values never count
            // as user edits, whatever those assignments triggered.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Because item is passed by ref, the identifier and description land on whichever instance
        /// the base call leaves in item.
        /// </summary>
        public override void PrepareItem(ref T item)
        {
            base.PrepareItem(ref item);
            item.Identifier = Identifier;
            item.Description = Description;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned. The identifier is checked
        /// first, then the description, and base.Validate only runs when both pass. For example, a
        /// four-character identifier exceeds MaxLength 3, so its error is reported and the
        /// description is not checked. Both rules receive the current UI culture.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = ReasonCodeIdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            return base.Validate();
        }
    }
}
