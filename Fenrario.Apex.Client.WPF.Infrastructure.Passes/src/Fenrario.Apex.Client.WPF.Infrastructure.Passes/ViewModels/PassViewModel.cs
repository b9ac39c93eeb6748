/*
 * Edits one Pass-derived entity through bindable Identifier and Description properties and a
 * session key held in a private field. Populate loads the entity's values after the base step, and
 * PrepareItem writes them back onto an entity after the base step. Each of these clears
 * HasUnsavedChanges at the end. Validate returns the first failure among the identifier, the
 * description and then the base rules. Because the session key is kept only when it is positive,
 * it can carry over from one Populate call to the next on the same instance.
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
    public class PassViewModel<T> : EntityViewModel<T> where T : Pass
    {
        
        /// <summary>
        /// Passing the runtime type names the logger after the concrete view model.
        /// </summary>
        public PassViewModel(IUserMessageService userMessageService, ICustomLogger logger)
        {
            _userMessageService = userMessageService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }
        
        #region Services, Fields and Variables        
        protected ICustomLogger _logger;
        protected IUserMessageService _userMessageService;

        private string _identifier;
        private string _description;
        /// <summary>
        /// Stays 0 until Populate sees a positive key, and is then written onto every item
        /// PrepareItem receives.
        /// </summary>
        private long _sessionEntityKey;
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
                // Ordinal comparison: only a real change to the text notifies the bindings.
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

        public override void Populate(T item, EntityEditState editState, System.Collections.ObjectModel.Collection<T> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            // An existing entity keeps its identifier, with null turned into an empty string; any
            // other state starts with an empty identifier.
            if (editState == EntityEditState.Existing)
                Identifier = item.Identifier ?? string.Empty;
            else
                Identifier = string.Empty;

            Description = item.Description;
            // A key of 0 or below leaves the field unchanged. For example, Populate with key 5 and
            // then with key 0 keeps 5, and PrepareItem then writes 5.
            if (item.SessionEntityKey > 0)
                _sessionEntityKey = item.SessionEntityKey;

            // Clear editing state
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref T item)
        {
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.Description = Description;
            // This write happens even if the key is still 0.
            item.SessionEntityKey = _sessionEntityKey;

            // Reset unsaved changes
            HasUnsavedChanges = false;
        }
        public override ValidationResult Validate()
        {
            // DailyPass's validators check the values in the current UI culture, and base.Validate
            // runs only when both pass.
            var error = DailyPass.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!error.IsValid)
            {
                return error;
            }

            error = DailyPass.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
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
