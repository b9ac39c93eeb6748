/*
 * Edits one PassTemplate-derived entity through bindable Identifier and Description properties.
 * Populate loads the entity into the properties and PrepareItem writes them back onto an entity,
 * each running the base step first and then clearing HasUnsavedChanges. Validate checks the
 * identifier, then the description, then the base rules, and stops at the first failure. The order
 * of use is Populate, then edits through the bindings, then Validate and PrepareItem.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Globalization;
using System.Windows.Controls;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class PassTemplateViewModel<T> : EntityViewModel<T> where T : PassTemplate
    {
        #region Constructors
        
        /// <summary>
        /// GetType() returns the runtime type, so a derived view model logs under its own type name
        /// rather than this generic class.
        /// </summary>
        public PassTemplateViewModel(IUserMessageService userMessageService, ICustomLogger logger)
        {
            _userMessageService = userMessageService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        #endregion        

        #region Services, Fields and Variables        
        protected ICustomLogger _logger;
        protected IUserMessageService _userMessageService;

        private string _identifier;
        private string _description;
        #endregion

        #region Properties

        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                // Setting the same string again raises no property change; the comparison is
                // ordinal string equality, so a change of case does count as a change.
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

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

        #endregion

        #region Methods       

        #region ViewModel Interface Implementation

        public override void Populate(T item, EntityEditState editState, System.Collections.ObjectModel.Collection<T> existingEntities)
        {
            base.Populate(item, editState, existingEntities);

            // Only an existing entity keeps its identifier, and a null one becomes an empty
            // string. Any other edit state starts blank even when the item carries an identifier.
            if (editState == EntityEditState.Existing)
                Identifier = item.Identifier ?? string.Empty;
            else
                Identifier = string.Empty;

            // Unlike Identifier, Description is copied unchanged, so a null description stays
            // null.
            Description = item.Description;

            // Clear editing state
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref T item)
        {
            base.PrepareItem(ref item);

            // Both values are written onto the item the caller passed, after the base class has
            // prepared it.
            item.Identifier = Identifier;
            item.Description = Description;

            // Reset unsaved changes
            HasUnsavedChanges = false;
        }
        public override ValidationResult Validate()
        {
            // DailyPassTemplate's validators are used for every T, with the current UI culture.
            // For example, an identifier that fails returns that result at once, and the
            // description is not checked.
            var error = DailyPassTemplate.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!error.IsValid)
            {
                return error;
            }

            error = DailyPassTemplate.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!error.IsValid)
            {
                return error;
            }

            return base.Validate();
        }
        #endregion

        #endregion
    }
}
