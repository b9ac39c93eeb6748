/*
 * Holds the editable description and email address of an email sender. Populate loads them from an
 * EmailSender, PrepareItem writes them back, and Validate runs the sender's description and
 * address validators before the base checks. The address is loaded only for an existing sender,
 * and CanEditEmailOnUpdate allows editing it only for one that is not existing.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Globalization;
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class EmailSenderViewModel : EntityViewModel<EmailSender>
    {
        #region Member Variables

        private String _description;
        private string _emailAddress;

        #endregion Member Variables

        #region Constructors

        public EmailSenderViewModel()
        {
        }

        #endregion Constructors

        #region Properties

        public String Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        public String EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (_emailAddress != value)
                {
                    _emailAddress = value;
                    OnPropertyChanged(nameof(EmailAddress));
                }
            }
        }

        /// <summary>
        /// False for the Existing edit state and true for any other, matching Populate, which loads
        /// the address only for existing senders.
        /// </summary>
        public Boolean CanEditEmailOnUpdate
        {
            get
            {
                if (EditState == EntityEditState.Existing)
                {
                    return false;
                }

                return true;
            }
        }


        #endregion Properties

        #region Methods

        /// <summary>
        /// For any state other than Existing the address starts empty even if the item has one; the
        /// description is always copied, with null turned into an empty string.
        /// </summary>
        public override void Populate(EmailSender item, EntityEditState editState, Collection<EmailSender> existingEntities = null)
        {
            base.Populate(item, editState);

            if (editState == EntityEditState.Existing)
            {
                EmailAddress = item.EmailAddress ?? string.Empty;
            }
            else
            {
                EmailAddress = string.Empty;
            }

            Description = item.Description ?? string.Empty;
            // Reset after the setters so the loaded values count as unchanged.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref EmailSender item)
        {
            base.PrepareItem(ref item);

            item.Description = Description;
            item.EmailAddress = EmailAddress;

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// The description is checked first, so when both fields are invalid only the description
        /// error is returned.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = EmailSender.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = EmailSender.EmailAddressValidator.Validate(EmailAddress, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        #endregion Methods

    }
}
