/*
 * Edits a single canned text message. Populate loads its text into Message, Validate checks that
 * text, and PrepareItem writes it back into the entity together with the business unit key of the
 * region.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CannedTextMessageViewModel : EntityViewModel<CannedTextMessage>
    {
        private readonly SingleRegionContext _regionContext;
        private string _message;

        public CannedTextMessageViewModel(SingleRegionContext regionContext)
        {
            _regionContext = regionContext;
        }

        /// <summary>
        /// Gets or sets the message
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// The message validator runs first with the current UI culture. Its failure is returned at
        /// once, and the base checks are skipped.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = CannedTextMessage.MessageValidator.Validate(Message, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        public override void Populate(CannedTextMessage item, EntityEditState editState, Collection<CannedTextMessage> existingEntities)
        {
            // The caller's existing entities are not passed on; the base always receives null.
            base.Populate(item, editState, null);

            if (editState != EntityEditState.New)
            {
                Message = item.Message ?? string.Empty;
            }
            else
            {
                Message = string.Empty;
            }

            // Cleared after Message is set, so a freshly loaded item starts with no unsaved
            // changes.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref CannedTextMessage item)
        {
            base.PrepareItem(ref item);

            // The region context must hold a business unit key here; reading Value of an empty
            // nullable throws InvalidOperationException.
            item.BusinessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            item.Message = Message;

            HasUnsavedChanges = false;
        }
    }
}
