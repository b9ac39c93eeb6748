/*
 * View model behind the depot edit screen. Populate copies a Depot's fields into bindable
 * properties and hands its nested parts (address, geocode, bulk threshold, service times,
 * open/close times, SKUs) to child view models registered with AddChild. Validate checks the
 * contact and fee fields before deferring to the base class. PrepareItem reverses Populate,
 * writing every property and child result back onto the depot. Populate and PrepareItem both
 * finish by clearing RequiresGeocoding and HasUnsavedChanges, so each ends in a clean, unchanged
 * state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using EditState = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.EntityEditState;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Depot ViewModel class
    /// </summary>
    public class DepotViewModel : LocationBaseViewModel<Depot>
    {
        #region Private members

        /// <summary>
        /// Used only in the constructor, to read the business unit key.
        /// </summary>
        private SingleRegionContext _regionContext;
        /// <summary>
        /// Read once at construction and stamped onto every depot in PrepareItem, so a later change
        /// to the region context is not picked up by this instance.
        /// </summary>
        private long _businessUnitEntityKey;
        private Color _color;
        private bool _hosEnableYardMoveIsGeoFence;
        private string _faxNumber;
        private double _variableFee;
        /// <summary>
        /// Read only by AddAdditionalColors to collect the colors already used by cached depots.
        /// </summary>
        private IEntityCache<Depot> _entityCache;
        private string _alternatePhoneNumber;

        #endregion

        #region Constructor/destructor
        /// <summary>
        /// Kept so ShowEnableYardMove can resolve UserSession each time it is read.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Constructs a new <see cref="DepotViewModel" /> instance.
        /// </summary>
        public DepotViewModel(
            SingleRegionContext regionContext,
            IUserMessageService userMessageService,
            ICustomLogger logger,
            IEntityDetailListViewModel<DepotServiceTimeDetail> serviceTimeDetailListViewModel,
            IEntityDetailListViewModel<DepotOpenCloseDetail> openCloseDetailListViewModel,
            IAddressViewModel addressViewModel,
            IGeocodeViewModel geocodeViewModel,
            INullableQuantitiesViewModel bulkThresholdViewModel,
            IEntityCache<Depot> entityCache,
            IUnityContainer container,
            IEntityDetailListViewModel<DepotSKU> depotSKUListViewModel)
        {
            _container = container;
            _regionContext = regionContext;
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            _userMessageService = userMessageService;
            _entityCache = entityCache;

            _logger = logger;
            // The logger is named after the runtime type, so a subclass logs under its own name.
            _logger.SetLoggerName(GetType());

            AdditionalColors = new ObservableCollection<Color>();
            // Must follow the assignment above, since AddAdditionalColors calls Clear and Add on
            // this collection.
            AddAdditionalColors();

            InitializeCommands();

            ServiceTimeDetailListViewModel = serviceTimeDetailListViewModel;
            // GetSavePermission is evaluated once per child here, so a permission change after
            // construction does not reach the children.
            ServiceTimeDetailListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(ServiceTimeDetailListViewModel);

            OpenCloseDetailListViewModel = openCloseDetailListViewModel;
            OpenCloseDetailListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(OpenCloseDetailListViewModel);

            AddressViewModel = addressViewModel;
            AddressViewModel.AddressChanged += AddressViewModel_AddressChanged;
            AddChild(addressViewModel);

            BulkThresholdViewModel = bulkThresholdViewModel;
            AddChild(bulkThresholdViewModel);

            GeocodeViewModel = geocodeViewModel;
            GeocodeViewModel.HasSavePermission = GetSavePermission();
            GeocodeViewModel.GeocodeChanged += GeocodeViewModel_GeocodeChanged;
            AddChild(geocodeViewModel);

            DepotSKUListViewModel = depotSKUListViewModel;
            DepotSKUListViewModel.ParentHasSavePermission = GetSavePermission();
            AddChild(DepotSKUListViewModel);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a color for the depot.
        /// </summary>
        public Color Color
        {
            // Unlike the phone, fax and fee setters, this setter raises PropertyChanged even when
            // the value is unchanged.
            get { return _color; }
            set
            {
                _color = value;
                OnPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Gets or sets whether HosEnableYardMoveIsGeoFence is turned on or off.
        /// </summary>
        public bool HosEnableYardMoveIsGeoFence
        {
            get { return _hosEnableYardMoveIsGeoFence; }
            set
            {
                _hosEnableYardMoveIsGeoFence = value;
                OnPropertyChanged("HosEnableYardMoveIsGeoFence");
            }
        }

        /// <summary>
        /// Gets True or false to show enable yard move option.
        /// Will return true only for the US and Canada hours-of-service modes.
        /// </summary>
        public bool ShowEnableYardMove
        {
            get
            {
                // UserSession is resolved on every read rather than cached. For example, HosUSA or
                // HosCanada gives true, and any other mode gives false.
                var userSession = _container.Resolve<UserSession>();
                if (userSession.ComplianceDefaultHostMode == DefaultHostMode.HosUSA
                    || userSession.ComplianceDefaultHostMode == DefaultHostMode.HosCanada)
                { 
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets or sets all the additional colors.
        /// </summary>
        public ObservableCollection<Color> AdditionalColors { get; set; }

        /// <summary>
        /// Gets or sets the alternate phone number.
        /// </summary>
        public string AlternatePhoneNumber
        {
            get { return _alternatePhoneNumber; }
            set
            {
                // Compares through the getter, so assigning an equal string raises no
                // notification.
                if (AlternatePhoneNumber != value)
                {
                    _alternatePhoneNumber = value;
                    OnPropertyChanged("AlternatePhoneNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the fax number.
        /// </summary>
        public string FaxNumber
        {
            get { return _faxNumber; }
            set
            {
                if (FaxNumber != value)
                {
                    _faxNumber = value;
                    OnPropertyChanged("FaxNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the variable fee.
        /// </summary>
        public double VariableFee
        {
            get { return _variableFee; }
            set
            {
                // Uses exact double equality, so 1.0 after 1.0 raises nothing, while NaN never
                // equals itself and always raises.
                if (VariableFee != value)
                {
                    _variableFee = value;
                    OnPropertyChanged("VariableFee");
                }
            }
        }

        /// <summary>
        /// Gets the view model for the depot service times.
        /// </summary>
        public IEntityDetailListViewModel<DepotServiceTimeDetail> ServiceTimeDetailListViewModel { get; private set; }

        /// <summary>
        /// Gets the view model for the depot open-close times.
        /// </summary>
        public IEntityDetailListViewModel<DepotOpenCloseDetail> OpenCloseDetailListViewModel { get; private set; }

        /// <summary>
        /// Gets the view model for the depot-sku association.
        /// </summary>
        public IEntityDetailListViewModel<DepotSKU> DepotSKUListViewModel { get; private set; }
                
        /// <summary>
        /// Gets or sets the view model for the bulk thresholds.
        /// </summary>
        public INullableQuantitiesViewModel BulkThresholdViewModel { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Performs some validation prior to data manipulation
        /// </summary>
        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and the first failure is returned at once. For example,
            // a bad fax number hides any fee error until it is fixed. base.Validate runs only
            // after all four checks pass.
            var result = Location.AlternatePhoneNumberValidator.Validate(AlternatePhoneNumber,
                CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = Location.FaxNumberValidator.Validate(FaxNumber, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = Location.VariableFeeValidator.Validate(VariableFee, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            // The bulk threshold child must pass before the inherited checks run.
            result = BulkThresholdViewModel.Validate();
            if (!result.IsValid)
                return result;

            return base.Validate();
        }

        /// <inheritdoc />
        public override void Populate(Depot item, EditState editState, Collection<Depot> existingEntities)
        {
            // The existingEntities argument is not forwarded; the base receives null instead.
            base.Populate(item, editState, null);

            // Only an existing depot keeps its identifier. A new item starts blank, so the user
            // must enter one.
            Identifier = editState == EditState.Existing ? (item.Identifier ?? String.Empty) : String.Empty;
            Description = item.Description ?? String.Empty;
            // A depot with no color is given a random one, so the color picker never shows null.
            Color = item.Color ?? Color.ChooseRandomColor(null);
            HosEnableYardMoveIsGeoFence = item.HosEnableYardMoveIsGeoFence;
            TimeZone = item.TimeZone;

            // Ensures a Distance object exists. When the item has no ServiceRadius,
            // ServiceRadiusValue and ServiceRadiusUnit are not assigned here.
            if (_serviceRadius == null)
                _serviceRadius = new Distance();

            if (item.ServiceRadius != null)
            {
                ServiceRadiusValue = item.ServiceRadius.Value;
                ServiceRadiusUnit = item.ServiceRadius.Unit;
            }

            FaxNumber = item.FaxNumber ?? String.Empty;
            PhoneNumber = item.PhoneNumber ?? String.Empty;
            AlternatePhoneNumber = item.AlternatePhoneNumber ?? String.Empty;
            BulkThresholdViewModel.Populate(item.BulkThreshold);
            FixedFee = item.FixedFee;
            VariableFee = item.VariableFee;

            // The children receive the EditState property rather than the editState parameter.
            GeocodeViewModel.Populate(item, EditState);

            ServiceTimeDetailListViewModel.Populate(item.ServiceTimes, EditState);
            OpenCloseDetailListViewModel.Populate(item.OpenCloseTimes, EditState);

            DepotSKUListViewModel.Populate(item.DepotSkus, EditState);

            // If the address is null, create a new one so it can be edited.
            if (item.Address == null)
                item.Address = new Address();

            // The address object, possibly created just above, now belongs to the passed item, so
            // address edits go to that instance.
            AddressViewModel.Populate(item.Address);
            AdditionalFixedTravelTime = item.AdditionalFixedTravelTime;

            // Cleared last, because the property setters above raise change notifications. This
            // way the freshly loaded values start as unchanged.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref Depot item)
        {
            // Auto-geocode on save if required
            if (AddressViewModel.HasUnsavedChanges && RequiresGeocoding)
                GeocodeLocationCommand.Execute(null);

            // Geocoding runs before this and before GeocodeViewModel.Prepare, so newly computed
            // coordinates are what get written to the item.
            base.PrepareItem(ref item);

            // Overwrites whatever business unit the item had with the key captured in the
            // constructor.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;

            item.Identifier = Identifier;
            item.Description = Description;
            item.Color = Color;
            item.HosEnableYardMoveIsGeoFence = HosEnableYardMoveIsGeoFence;
            item.FaxNumber = FaxNumber;
            item.PhoneNumber = PhoneNumber;
            item.AlternatePhoneNumber = AlternatePhoneNumber;
            item.TimeZone = TimeZone;
            // The item's threshold is replaced by whatever the child view model builds.
            item.BulkThreshold = BulkThresholdViewModel.Prepare();
            item.FixedFee = FixedFee;
            item.VariableFee = VariableFee;

            GeocodeViewModel.Prepare(item);

            // Each list is copied into a new array, so later edits to the child collections do not
            // change these arrays, though the elements themselves are the same objects.
            item.ServiceTimes = new List<DepotServiceTimeDetail>(ServiceTimeDetailListViewModel.Items).ToArray();
            item.OpenCloseTimes = new List<DepotOpenCloseDetail>(OpenCloseDetailListViewModel.Items).ToArray();
            item.DepotSkus = new List<DepotSKU>(DepotSKUListViewModel.Items).ToArray();

            // If the address is null, create a new one to receive the edited values.
            if (item.Address == null)
                item.Address = new Address();

            // The edited address values are written into the item's address object, created above
            // if it was null.
            AddressViewModel.Prepare(item.Address);
            item.AdditionalFixedTravelTime = AdditionalFixedTravelTime;

            // Once the item holds the edits, the view model is treated as clean again.
            RequiresGeocoding = false;
            HasUnsavedChanges = false;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the colors of the cached depots to the AdditionalColors collection.
        /// </summary>
        private void AddAdditionalColors()
        {
            // Clearing first means a repeat call rebuilds the list rather than appending to it.
            AdditionalColors.Clear();

            for (int index = 0; index < _entityCache.Count; index++)
            {
                // One entry is added per cached depot with no de-duplication. For example, three
                // cached depots that are all red add three red entries.
                AdditionalColors.Add(_entityCache.GetEntityByIndex(index, true).Color);
            }
        }

        #endregion
    }
}
