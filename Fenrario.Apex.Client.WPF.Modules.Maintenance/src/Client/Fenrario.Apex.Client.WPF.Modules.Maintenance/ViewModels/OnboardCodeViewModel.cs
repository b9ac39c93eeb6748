/*
 * Backs the edit form for an onboard code of one business unit. Populate loads an OnboardCode into
 * bindable properties, Validate checks the identifier and description, and PrepareItem writes the
 * values back. PrepareItem also stamps the business unit key taken from the region context at
 * construction. The code type controls the paid flag: a Rest code is always paid and its paid flag
 * cannot be edited, while other types leave it editable.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    public class OnboardCodeViewModel : EntityViewModel<OnboardCode>
    {
        private SingleRegionContext _regionContext;
        private long _businessUnitEntityKey;
        private string _identifier;
        private string _description;
        private bool _isPaid;
        private OnboardCodeType _onboardCodeType;
        private bool _canEditPaid;

        public OnboardCodeViewModel(SingleRegionContext regionContext)
        {
            _regionContext = regionContext;
            // The business unit key is read once here and written to every item that PrepareItem
            // fills.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
        }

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

        public bool IsPaid
        {
            get
            {
                return _isPaid;
            }

            set
            {
                if (IsPaid != value)
                {
                    _isPaid = value;
                    OnPropertyChanged("IsPaid");
                }
            }
        }

        public OnboardCodeType OnboardCodeType
        {
            get
            {
                return _onboardCodeType;
            }

            // Choosing Rest forces paid on and locks the paid flag. Switching to any other type
            // unlocks it but keeps the current paid value.
            set
            {
                if (OnboardCodeType != value)
                {
                    _onboardCodeType = value;
                    OnPropertyChanged("OnboardCodeType");

                    if (OnboardCodeType == OnboardCodeType.Rest)
                    {
                        CanEditPaid = false;
                        IsPaid = true;
                    }
                    else
                    {
                        CanEditPaid = true;
                    }
                }
            }
        }

        public bool CanEditPaid
        {
            get
            {
                return _canEditPaid;
            }

            set
            {
                if (CanEditPaid != value)
                {
                    _canEditPaid = value;
                    OnPropertyChanged("CanEditPaid");
                }
            }
        }

        public override void Populate(OnboardCode item, EntityEditState editState, Collection<OnboardCode> existingEntities = null)
        {
            // The base receives null for the existing entities, whatever was passed in.
            base.Populate(item, editState, null);

            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description;
            // The type setter acts only when the type changes, so when the item's type equals the
            // current one its Rest handling does not run. The block below therefore sets IsPaid
            // and CanEditPaid explicitly, taking the paid flag from the item for non-Rest codes.
            OnboardCodeType = item.Type;
            if (OnboardCodeType == OnboardCodeType.Rest)
            {
                IsPaid = true;
                CanEditPaid = false;
            }
            else
            {
                IsPaid = item.Paid;
                CanEditPaid = true;
            }

            // Cleared last, after all setters above, so the loaded values do not count as an edit.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref OnboardCode item)
        {
            base.PrepareItem(ref item);

            // The key captured in the constructor overrides whatever business unit the item
            // carried.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.Paid = IsPaid;
            item.Type = OnboardCodeType;

            HasUnsavedChanges = false;
        }
            
        public override ValidationResult Validate()
        {
            // Checks run in order and the first failure is returned; base validation runs only
            // when both the identifier and the description pass.
            var result = OnboardCode.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = OnboardCode.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }
    }
}
