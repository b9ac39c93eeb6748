/*
 * Backs the edit form for a mobile device: Populate copies a MobileDevice into bindable
 * properties, the user edits them, Validate checks them, and PrepareItem writes them back to the
 * item. Users with the compliance permission get a different form. The platform is fixed to
 * Android, and only one of the mobile ID and phone number fields is shown, chosen by whether a
 * network operator is set. The network operator setter drives MobilePhoneNumberIsEnabled, which
 * raises change notifications for both visibility properties. Validate and PrepareItem branch on
 * the same compliance and operator state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class MobileDeviceViewModel : EntityViewModel<MobileDevice>
    {
        private string _identifier;
        private string _description;
        private MobileNetworkOperator _mobileNetworkOperator;
        private MobilePlatform _mobilePlatform;
        private bool _enableVoiceNavigation;
        private bool _enableBelbemexNavigation;
        private bool _enableVerizonNavGE;
        private bool _enableHos3InMigrationMode;
        private bool _active;
        private bool _isFixedDisplay;
        /// <summary>
        /// Backs MobilePhoneNumberIsEnabled; it starts true and is recomputed from the network
        /// operator whenever that changes.
        /// </summary>
        private bool _hasCellularCapabilities = true;
        private string _devicePhoneNumber;
        private Dictionary<string,MobilePlatform> _selectableMobilePlatforms;

        /// <summary>
        /// One generator per view model instance, used only by GenerateIdExecute.
        /// </summary>
        private readonly Random _idGenerationSequence = new Random();
        private const int GeneratedIdLength = 6;
        private const string DeviceIdCharacters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        /// <summary>
        /// The command is created here so GenerateIdCommand is already set before any binding reads
        /// it.
        /// </summary>
        public MobileDeviceViewModel()
        {
            InitializeCommands();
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

        public string DevicePhoneNumber
        {
            get
            {
                return _devicePhoneNumber;
            }

            set
            {
                if (_devicePhoneNumber != value)
                {
                    _devicePhoneNumber = value;
                    OnPropertyChanged("DevicePhoneNumber");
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

        public MobileNetworkOperator MobileNetworkOperator
        {
            get
            {
                return _mobileNetworkOperator;
            }

            // After the operator is stored, the phone number's enabled state is recomputed. Any
            // operator other than None enables it, which under compliance also decides which of
            // the two identifier fields is visible.
            set
            {
                if (_mobileNetworkOperator != value)
                {
                    _mobileNetworkOperator = value;
                    OnPropertyChanged("MobileNetworkOperator");

                    MobilePhoneNumberIsEnabled = MobileNetworkOperator !=
                                                   MobileNetworkOperator.None;
                }
            }
        }

        public MobilePlatform MobilePlatform
        {
            get
            {
                return _mobilePlatform;
            }

            set
            {
                if (_mobilePlatform != value)
                {
                    _mobilePlatform = value;
                    OnPropertyChanged("MobilePlatform");
                }
            }
        }

        public bool EnableVoiceNavigation
        {
            get
            {
                return _enableVoiceNavigation;
            }

            set
            {
                if (_enableVoiceNavigation != value)
                {
                    _enableVoiceNavigation = value;
                    OnPropertyChanged("EnableVoiceNavigation");
                }
            }
        }

        public bool EnableHos3InMigrationMode
        {
            get
            {
                return _enableHos3InMigrationMode;
            }

            set
            {
                if (_enableHos3InMigrationMode != value)
                {
                    _enableHos3InMigrationMode = value;
                    OnPropertyChanged("EnableHos3InMigrationMode");
                }
            }
        }

        public bool EnableBelbemexNavigation
        {
            get
            {
                return _enableBelbemexNavigation;
            }

            set
            {
                if (_enableBelbemexNavigation != value)
                {
                    _enableBelbemexNavigation = value;
                    OnPropertyChanged("EnableBelbemexNavigation");
                }
            }
        }

        public bool EnableVerizonNavGE
        {
            get
            {
                return _enableVerizonNavGE;
            }

            set
            {
                if (_enableVerizonNavGE != value)
                {
                    _enableVerizonNavGE = value;
                    OnPropertyChanged("EnableVerizonNavGE");
                }
            }
        }

        public bool Active
        {
            get
            {
                return _active;
            }

            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }

        public bool IsFixedDisplay
        {
            get
            {
                return _isFixedDisplay;
            }

            set
            {
                if (_isFixedDisplay != value)
                {
                    _isFixedDisplay = value;
                    OnPropertyChanged("IsFixedDisplay");
                }
            }
        }

        /// <summary>
        /// Only users without the compliance permission may choose the platform; for the others,
        /// Populate forces Android.
        /// </summary>
        public bool AllowMobilePlatformChange
        {
            get
            {
                return !UserPermissions.HasCompliance;
            }
        }

        public bool HasCompliance
        {
            get
            {
                return UserPermissions.HasCompliance;
            }
        }

        public bool MobilePhoneNumberIsEnabled
        {
            get
            {
                return _hasCellularCapabilities;
            }

            // The assigned value is only a trigger. When it differs from the stored flag, the flag
            // is recomputed from MobileNetworkOperator rather than taken from value. Both
            // visibility properties depend on this flag, so their notifications are raised
            // together with it.
            set
            {
                if (_hasCellularCapabilities != value)
                {
                    _hasCellularCapabilities =
                        MobileNetworkOperator != MobileNetworkOperator.None;
                    OnPropertyChanged("MobilePhoneNumberIsEnabled");
                    OnPropertyChanged("MobileIdIsVisible");
                    OnPropertyChanged("MobilePhoneNumberIsVisible");
                }
            }
        }

        /// <summary>
        /// Without compliance, both this field and the mobile ID are shown. With compliance exactly
        /// one is shown: the phone number when an operator is set.
        /// </summary>
        public bool MobilePhoneNumberIsVisible
        {
            get
            {
                if (!HasCompliance)
                {
                    return true;
                }
                 
                return MobilePhoneNumberIsEnabled;
            }
        }

        /// <summary>
        /// Mirror of MobilePhoneNumberIsVisible under compliance. For example, operator None makes
        /// the enabled flag false, so the mobile ID is shown and the phone number is hidden.
        /// </summary>
        public bool MobileIdIsVisible
        {
            get
            {
                if (!HasCompliance)
                {
                    return true;
                }

                return !MobilePhoneNumberIsEnabled;
            }
        }

        public Dictionary<string,MobilePlatform> SelectableMobilePlatforms
        {
            get { return _selectableMobilePlatforms; }
        }
        
        public ICommand GenerateIdCommand { get; private set; }

        /// <summary>
        /// Validate the ViewModel's proposed values
        /// </summary>
        public override ValidationResult Validate()
        {
            // Without compliance, an invalid identifier is returned at once and the phone number
            // is not checked here. With compliance and an operator set, the phone number is
            // visible, so an identifier failure is dropped and the phone number is validated
            // instead. With compliance and no operator, the mobile ID is visible, so an identifier
            // failure is returned.
            var result = MobileDevice.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                if (!(HasCompliance && MobilePhoneNumberIsVisible))
                {
                    return result;
                }
            }

            // An invalid identifier gets this far only in the compliance-with-operator case. Under
            // compliance the second condition holds exactly when an operator is set, because the
            // mobile ID is then hidden.
            if (!result.IsValid ||
                (HasCompliance && !MobileIdIsVisible))
            {
                result = MobileDevice.PhoneNumberValidator.Validate(
                        DevicePhoneNumber,
                        CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                    return result;
            }

            // Description and base rules run only after the identifier or the phone number has
            // passed.
            result = MobileDevice.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            return base.Validate();
        }

        public override void Populate(MobileDevice item, EntityEditState editState, Collection<MobileDevice> existingEntities)
        {
            base.Populate(item, editState, existingEntities);

            var isNew = editState != EntityEditState.Existing;

            // The Remove below acts on the dictionary this property returns, and that same
            // dictionary is what SelectableMobilePlatforms exposes.
            _selectableMobilePlatforms = MobilePlatformExtensions.MobilePlatformCollection;

            // The Always entry is kept only when editing an existing device whose platform is
            // already Always. First throws if the dictionary holds no Always entry.
            if( isNew || item.MobilePlatform != MobilePlatform.Always)
            _selectableMobilePlatforms.Remove(_selectableMobilePlatforms.First(mp => mp.Value == MobilePlatform.Always).Key);

            //New custom devices are always Android.
            item.MobilePlatform = isNew ? MobilePlatform.Android : item.MobilePlatform;

            // Only existing devices keep their stored identifier and phone number, with null
            // mapped to empty; any other edit state starts both blank.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
                DevicePhoneNumber = item.DevicePhoneNumber ?? string.Empty;
            }
            else
            {
                Identifier = "";
                DevicePhoneNumber = "";
            }
            

            Description = item.Description ?? string.Empty;
            // Setting the operator also recomputes MobilePhoneNumberIsEnabled and raises the two
            // visibility notifications.
            MobileNetworkOperator = item.MobileNetworkOperator;
            // Under compliance the platform is forced to Android, whatever the item holds.
            MobilePlatform = AllowMobilePlatformChange ? item.MobilePlatform : MobilePlatform.Android;
            EnableVoiceNavigation = item.EnableVoiceNavigation;
            EnableBelbemexNavigation = item.EnableBelbemexNavigation;
            EnableVerizonNavGE = item.EnableVerizonNavGE;
            EnableHos3InMigrationMode = item.EnableHos3InMigrationMode;
            // New devices always start active; existing ones keep their stored flag.
            Active = isNew || item.Active;
            IsFixedDisplay = item.IsFixedDisplay;

            // Cleared after every property setter above has run, so the freshly loaded values
            // count as the unchanged state.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref MobileDevice item)
        {
            base.PrepareItem(ref item);

            // The source of the identifier follows the same state as visibility. With compliance
            // and no operator, the entered mobile ID is kept and the phone number cleared. With
            // compliance and an operator, the phone number is stored as both identifier and phone
            // number. Without compliance, both are stored as entered.
            if (HasCompliance && MobileNetworkOperator == MobileNetworkOperator.None)
            {
                item.Identifier = Identifier;
                item.DevicePhoneNumber = "";
            }
            else if (HasCompliance)
            {
                item.Identifier = DevicePhoneNumber;
                item.DevicePhoneNumber = DevicePhoneNumber;
            }
            else
            {
                item.Identifier = Identifier;
                item.DevicePhoneNumber = DevicePhoneNumber;
            }

            item.Description = Description;
            item.MobileNetworkOperator = MobileNetworkOperator;
            item.MobilePlatform = MobilePlatform;
            item.EnableVoiceNavigation = EnableVoiceNavigation;
            item.EnableBelbemexNavigation = EnableBelbemexNavigation;
            item.EnableVerizonNavGE = EnableVerizonNavGE;
            item.EnableHos3InMigrationMode = EnableHos3InMigrationMode;
            item.Active = Active;
            item.IsFixedDisplay = IsFixedDisplay;

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Defers to the item's own flag.
        /// </summary>
        public override bool? IsTopLevelComplianceEntity(MobileDevice item)
        {
            return item.IsTopLevelComplianceEntity;
        }

        public void InitializeCommands()
        {
            GenerateIdCommand = new DelegateCommandEx<Object>(GenerateIdExecute, false);
        }

        /// <summary>
        /// Picks GeneratedIdLength characters, each drawn independently by Random.Next over the 32
        /// DeviceIdCharacters, so each position has an equal chance of every character. The result
        /// replaces whatever Identifier held.
        /// </summary>
        private void GenerateIdExecute(Object obj)
        {
            Identifier = new string(Enumerable.Repeat(DeviceIdCharacters, GeneratedIdLength).Select(
                s => s[_idGenerationSequence.Next(s.Length)])
                .ToArray());
        }
    }
}
