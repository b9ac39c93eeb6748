/*
 * Edits a single telematics device. The constructor builds the provider-type choices from
 * purchased modules and features, and Populate copies an entity into bindable properties and
 * builds the hardware-platform choices. PrepareItem writes the properties back into an entity, and
 * Validate checks the identifier. Populate must run before PrepareItem or Validate for the
 * properties to reflect an entity. The third-party flag decides how PrepareItem settles the
 * provider and platform pair, with GetProviderType deriving the provider from the hardware
 * platform for first-party devices.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Text.RegularExpressions;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Handles all Aircard/Tablet specific operations
    /// </summary>
    public class TelematicsDeviceViewModel : EntityViewModel<TelematicsDevice>
    {
        #region Constructors

        /// <summary>
        /// The business unit key is read once here and stamped onto every entity in PrepareItem.
        /// </summary>
        public TelematicsDeviceViewModel(SingleRegionContext regionContext)
        {
            this._regionContext = regionContext;
            this._businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            
            var hasLXModule = UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.LoadExecution);
            var hasLocalIvgObcCommunication = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.IvgObcCommunication);
            // Because && binds tighter than ||, this is true when the LoadExecution module is
            // absent, or when it is present together with the IvgObcCommunication feature.
            var hasIvgCommunication = !hasLXModule || hasLocalIvgObcCommunication && hasLXModule;

            ProviderTypeCollection = new Dictionary<string, TelematicsProviderType>();

            foreach (var pair in TelematicsProviderTypeExtensions.TelematicsProviderTypeCollection)
            {
                // Keeps every provider type except Belbemex and Ivg; Belbemex is never offered,
                // and Ivg is offered only when hasIvgCommunication is true. For example, with
                // LoadExecution purchased but no IvgObcCommunication feature, Ivg is left out.
                if ((pair.Value != TelematicsProviderType.Belbemex && pair.Value != TelematicsProviderType.Ivg) ||
                    (hasIvgCommunication && pair.Value == TelematicsProviderType.Ivg))
                {
                    ProviderTypeCollection.Add(pair.Key, pair.Value);
                }
            }

            // Platforms whose identifiers Validate requires to be numeric under LoadExecution;
            // P7000_P8000_P9000 is listed here but Validate excludes it separately.
            _belbemexCompliancePlatforms = new List<TelematicsDeviceHardwarePlatform>
            {
                TelematicsDeviceHardwarePlatform.AMTS,
                TelematicsDeviceHardwarePlatform.IvgObc,
                TelematicsDeviceHardwarePlatform.AUS,
                TelematicsDeviceHardwarePlatform.ThirdParty,
                TelematicsDeviceHardwarePlatform.P7000_P8000_P9000
            };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the identifier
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
        /// Gets or sets the description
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

        /// <summary>
        /// Gets and sets the telematics provider type
        /// </summary>
        public TelematicsProviderType TelematicsProviderType
        {
            get
            {
                return _telematicsProviderType;
            }
            set
            {
                if (_telematicsProviderType != value)
                {
                    _telematicsProviderType = value;
                    OnPropertyChanged("TelematicsProviderType");
                }
            }
        }

        /// <summary>
        /// Gets and sets the hardware platform
        /// </summary>
        public TelematicsDeviceHardwarePlatform HardwarePlatform
        {
            get
            {
                return _hardwarePlatform;
            }
            set
            {
                if (_hardwarePlatform != value)
                {
                    _hardwarePlatform = value;
                    OnPropertyChanged("HardwarePlatform");
                }   
            }
        }
        /// <summary>
        /// Gets and sets the hardware platform computed collection
        /// </summary>
        public Dictionary<string, TelematicsDeviceHardwarePlatform> HardwarePlatformCollection { get; set; }

        /// <summary>
        /// Gets and sets the Telematics Provider Types
        /// </summary>
        public Dictionary<string, TelematicsProviderType> ProviderTypeCollection { get; set; }

        /// <summary>
        /// Gets or sets whether the device is marked as active
        /// </summary>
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

        /// <summary>
        /// Gets or sets the IsThirdPartyDevice property.
        /// </summary>
        public bool IsThirdPartyDevice
        {
            get { return _isThirdPartyDevice; }
            set
            {
                if (_isThirdPartyDevice != value)
                {
                    _isThirdPartyDevice = value;
                    OnPropertyChanged("IsThirdPartyDevice");
                    // IsFirstPartyDevice is computed from this flag, so its change is raised here
                    // as well to keep both bindings in step.
                    OnPropertyChanged("IsFirstPartyDevice");
                }
            }
        }

        /// <summary>
        /// Indicates whether this is a new device.
        /// </summary>
        public bool IsNewDevice { get; private set; }

        /// <summary>
        /// This is the opposite of IsThirdPartyDevice, and is provided for WPF bindings.
        /// </summary>
        public bool IsFirstPartyDevice
        {
            get { return !IsThirdPartyDevice; }
        }
        #endregion

        #region Methods

        /// <inheritDoc/>
        public override void Populate(TelematicsDevice item, EntityEditState editState, Collection<TelematicsDevice> existingEntities)
        {
            // Before binding, an item whose stored platform string equals AMGC is rewritten in
            // place to IvgObc, updating both the string and the enum field of the caller's entity.
            if (item.TelematicsDeviceHardwarePlatform_HardwarePlatform == AMGC)
            {
                item.TelematicsDeviceHardwarePlatform_HardwarePlatform = IvgObc;
                item.HardwarePlatform = TelematicsDeviceHardwarePlatform.IvgObc;
            }

            // The existing-entities collection is not passed on; the base receives null.
            base.Populate(item, editState, null);
            this.IsNewDevice = editState != EntityEditState.Existing;

            var userSession = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<AdminUserSession>();
            // Setup-wizard mode means a new device while a resolved admin session exists but
            // reports itself not valid; a null session never counts.
            bool isSetupWizard = this.IsNewDevice && userSession != null && !userSession.IsValid;

            HardwarePlatformCollection = new Dictionary<string, TelematicsDeviceHardwarePlatform>();
            foreach (var pair in TelematicsDeviceHardwarePlatformExtensions.HardwarePlatformCollection)
            {
                // ExternalClone, Unspecified and ThirdParty are never offered as choices; in
                // setup-wizard mode IvgObc, P7000_P8000_P9000 and OMS are removed too. The
                // collection is rebuilt on each Populate call.
                if (pair.Value != TelematicsDeviceHardwarePlatform.ExternalClone && pair.Value != TelematicsDeviceHardwarePlatform.Unspecified && pair.Value != TelematicsDeviceHardwarePlatform.ThirdParty)
                {
                    if (!isSetupWizard || (pair.Value != TelematicsDeviceHardwarePlatform.IvgObc && pair.Value != TelematicsDeviceHardwarePlatform.P7000_P8000_P9000 && pair.Value != TelematicsDeviceHardwarePlatform.OMS))
                    {
                        HardwarePlatformCollection.Add(pair.Key, pair.Value);
                    }
                }
            }

            // Only an existing device keeps its identifier, with null turned into an empty string;
            // new and copied devices start with an empty identifier.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            // New devices start with provider None, platform AMTS and Active true; existing
            // devices take these values from the item.
            TelematicsProviderType = this.IsNewDevice? TelematicsProviderType.None:item.ProviderType;
            HardwarePlatform = this.IsNewDevice? TelematicsDeviceHardwarePlatform.AMTS : item.HardwarePlatform;
            Description = item.Description;
            Active = this.IsNewDevice? true:item.Active;

            IsThirdPartyDevice = item.IsThirdPartyDevice;

            // Cleared after every property assignment above, so loading an entity leaves the view
            // model reporting no unsaved changes.
            this.HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref TelematicsDevice item)
        {
            // The base runs first and the bound values are written afterwards, so for these fields
            // the bound values are what the item ends up with.
            base.PrepareItem(ref item);
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = this.Identifier;
            item.Description = this.Description;
            item.ProviderType = this.TelematicsProviderType;
            item.HardwarePlatform = this.HardwarePlatform;
            item.Active = this.Active;
            item.IsThirdPartyDevice = this.IsThirdPartyDevice;

            // For a third-party device the platform just copied is replaced with Unspecified and
            // the chosen provider is kept. Otherwise the provider is derived from the platform;
            // for example, MCP yields Belbemex whatever provider was selected.
            if (this.IsThirdPartyDevice)
            {
                item.HardwarePlatform = TelematicsDeviceHardwarePlatform.Unspecified;
            }
            else
            {
                item.ProviderType = GetProviderType(this.HardwarePlatform, this.TelematicsProviderType);
            }

            // The flag is cleared once the item holds the bound values.
            this.HasUnsavedChanges = false;
        }

        /// <inheritDoc />
        public override ValidationResult Validate()
        {
            // The general identifier rule is checked first, and its failure is returned as is,
            // before the numeric rule below.
            var result = TelematicsDevice.IdentifierValidator.Validate(this.Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // The numeric rule applies only with LoadExecution purchased, a first-party device,
            // and a platform of AMTS, IvgObc, AUS or ThirdParty; P7000_P8000_P9000 is in the list
            // but excluded here. The pattern needs one or more digits and nothing else, so "1234"
            // passes while "12A" and an empty identifier fail.
            if (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.LoadExecution)
                && _belbemexCompliancePlatforms.Contains(this.HardwarePlatform)
                && !this.IsThirdPartyDevice
                && this.HardwarePlatform != TelematicsDeviceHardwarePlatform.P7000_P8000_P9000                
                && !Regex.IsMatch(Identifier, @"^\d+$"))
            {
                return new ValidationResult(false, ProjectResources.IdentifierNumericValidation);
            }

            // The base validation runs only when both identifier checks pass.
            return base.Validate();
        }

        public override bool? IsTopLevelComplianceEntity(TelematicsDevice item)
        {
            return item.IsTopLevelComplianceEntity;
        }

        /// <summary>
        /// Gets the provider type that belongs to the given hardware platform.
        /// </summary>
        /// <param name="hardware">The hardware platform.</param>
        /// <param name="defaultProvider">The provider used when the platform has none of its own.</param>
        /// <returns>The provider type.</returns>
        private TelematicsProviderType GetProviderType(TelematicsDeviceHardwarePlatform hardware, TelematicsProviderType defaultProvider)
        {
            // Maps the platform to its provider: MCP to Belbemex, and AMTS, IvgObc, AUS and
            // ThirdParty to Ivg. Unspecified and ExternalClone fall back to defaultProvider, and
            // every other platform, such as OMS or P7000_P8000_P9000, maps to MobileApp.
            switch (hardware)
            {
                case TelematicsDeviceHardwarePlatform.MCP:
                    return TelematicsProviderType.Belbemex;
                case TelematicsDeviceHardwarePlatform.AMTS:
                case TelematicsDeviceHardwarePlatform.IvgObc:
                case TelematicsDeviceHardwarePlatform.AUS:
                case TelematicsDeviceHardwarePlatform.ThirdParty:
                    return TelematicsProviderType.Ivg;
                case TelematicsDeviceHardwarePlatform.Unspecified:
                case TelematicsDeviceHardwarePlatform.ExternalClone:
                    return defaultProvider;
                default:
                    return TelematicsProviderType.MobileApp;
            }
        }
        #endregion

        #region Fields
        private SingleRegionContext _regionContext;
        private long _businessUnitEntityKey;
        private string _identifier;
        private TelematicsProviderType _telematicsProviderType;
        private string _description;
        private bool _active;
        private bool _isThirdPartyDevice;
        private TelematicsDeviceHardwarePlatform _hardwarePlatform;

        /// <summary>
        /// Stored platform strings that Populate compares against and substitutes.
        /// </summary>
        const string AMGC = "AMGC";

        const string IvgObc = "IvgObc";
        private readonly List<TelematicsDeviceHardwarePlatform> _belbemexCompliancePlatforms;
        #endregion
    }
}
