using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Represents a presentational view of a business unit.
    /// </summary>
    public class BusinessUnitViewModel : EntityViewModel<BusinessUnit>
    {
        #region Members

        /// <summary>
        /// Each backing field below is changed only through its property, which raises a
        /// notification only when the value actually changes.
        /// </summary>
        private string _description;
        private string _identifier;
        private Country _defaultCountry;
        private Role _belbemexOneDefaultRole;
        private Region _belbemexOneDefaultEntityCreateInRegion;
        private long? _defaultActiveAlertRecipientRegionEntityKey;
        private bool _ignoreSkuServiceTime;
        private bool _displayInternationalTimeZones;
        private MeasurementOptions _measurementOptions;
        private MeasurementOptionsEditViewModel _measurementOptionsEditViewModel;
        private bool _useLineItems;
        private bool _allowRelatedEntityIdentifierSyncing;
        private bool _useEquivalencies;
        private LineItemType _defaultLineItemType;

        private Field _equivalencySourceSize;
        private Field _equivalencyDestinationSize;
        private Field _defaultUnitofCost;
        private Field _defaultUnitofService;
        private Field _defaultUnitofBulkService;
        private Field _defaultUnitOfWorkerActuals;
        private string _size1Alias;
        private string _size2Alias;
        private string _size3Alias;
        private string _category1Alias;
        private string _category2Alias;
        private string _category3Alias;
        private CultureInfo _defaultCultureInfo;
        private int _quantityPrecision;
        private int? _algoPerformanceStopLimit;
        private bool _calculateOptimalRouteMetrics;
        private bool _externalDataFeedEnabled;
        private BusinessUnit.DataFeedMessageContentType _messageContentType;
        private bool _enableAuthorization;
        private string _username;
        private string _password;
        private string _retypePassword;
        private string _dataFeedUrl;
        /// <summary>
        /// Starts empty rather than null so the lookup entry always has text.
        /// </summary>
        private string _belbemexOneDefaultRoleLookupText = string.Empty;
        private string _belbemexOneDefaultEntityCreateInRegionLookupText = string.Empty;

        private readonly IUserMessageService _userMessageService;

        // The file size limit is 100KB, or 102400 bytes.
        private const int _imageFileSizeLimit = 102400;
        /// <summary>
        /// Joins two file dialog filters with "|". For example, "Images|*.png" and "All|*.*" become
        /// "Images|*.png|All|*.*".
        /// </summary>
        private readonly string _fileFilter = String.Format("{0}|{1}",
            ProjectResources.ImageTypesFileFilter, ProjectResources.AllFilesFileFilter);

        #endregion



        #region Constructors

        /// <summary>
        /// Constructs a new BusinessUnitViewModel object.
        /// </summary>
        /// <param name="userMessageService">The user message service.</param>
        public BusinessUnitViewModel(IUserMessageService userMessageService)
        {
            _userMessageService = userMessageService;
            // The line items checkbox appears if the feature is purchased, or if purchasable
            // features are shown anyway. Equivalencies below need both line items and
            // equivalencies purchased.
            var hasLineItemPermission = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.LineItems);
            if(hasLineItemPermission || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                // The Show flags are auto-properties without change notification. They are only
                // set here, so their values are final before any binding reads them.
                ShowUseLineItems = true;
            }
            // Depends only on the permission, not on any purchased feature.
            if(UserPermissions.HasSyncRelatedEntitiesById)
            {
                ShowAllowRelatedEntityIdentifierSyncing = true;
            }
            // Counts only together with the line item permission, unless purchasable features are
            // shown.
            var hasEquivalencies = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Equivalencies);
            if ((hasLineItemPermission && hasEquivalencies) || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowUseEquivalencies = true;
            }
        }

        #endregion



        #region Properties
        /// <summary>
        /// Gets or sets whether the business unit uses a geocoding vendor and if so, which one
        /// </summary>
        public GeocoderVendor GeocoderVendor { get; set; }

        /// <summary>
        /// Gets or sets whether the business unit uses a routing timing provider and if so, which one
        /// </summary>
        public RttVendor? RttVendor { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the default country.
        /// </summary>
        public Country DefaultCountry
        {
            get
            {
                return _defaultCountry;
            }

            set
            {
                if (_defaultCountry != value)
                {
                    _defaultCountry = value;

                    OnPropertyChanged("DefaultCountry");
                }
            }
        }

        /// <summary>
        /// Gets or sets the BelbemexOne default role.
        /// </summary>
        public Role BelbemexOneDefaultRole
        {
            get
            {
                return _belbemexOneDefaultRole;
            }

            set
            {
                if (_belbemexOneDefaultRole != value)
                {
                    _belbemexOneDefaultRole = value;

                    OnPropertyChanged("BelbemexOneDefaultRole");
                }

                // A null value leaves the lookup text as it was, and the text field is written
                // directly, without its own change notification. A non-null value overwrites the
                // text even when the role itself did not change.
                if (value != null)
                {
                    _belbemexOneDefaultRoleLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the BelbemexOne default EntityCreateInRegionEntityKey, used when logging in through Belbemex ONE.
        /// </summary>
        public Region BelbemexOneDefaultEntityCreateInRegion
        {
            get
            {
                return _belbemexOneDefaultEntityCreateInRegion;
            }

            set
            {
                if (_belbemexOneDefaultEntityCreateInRegion != value)
                {
                    _belbemexOneDefaultEntityCreateInRegion = value;

                    OnPropertyChanged("BelbemexOneDefaultEntityCreateInRegion");
                }

                if (value != null)
                {
                    _belbemexOneDefaultEntityCreateInRegionLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the default line item type.
        /// </summary>
        public LineItemType DefaultLineItemType
        {
            get
            {
                return _defaultLineItemType;
            }

            set
            {
                if (_defaultLineItemType != value)
                {
                    _defaultLineItemType = value;

                    OnPropertyChanged("DefaultLineItemType");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not the SKU service time should be ignored when calculating for bulk service types.
        /// </summary>
        public bool IgnoreSkuServiceTime
        {
            get
            {
                return _ignoreSkuServiceTime;
            }

            set
            {
                if (_ignoreSkuServiceTime != value)
                {
                    _ignoreSkuServiceTime = value;

                    OnPropertyChanged("IgnoreSkuServiceTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets if line items are to be used or not.
        /// </summary>
        public bool UseLineItems
        {
            get
            {
                return _useLineItems;
            }

            set
            {
                if (_useLineItems != value)
                {
                    _useLineItems = value;

                    OnPropertyChanged("UseLineItems");

                    // Equivalencies depend on line items, so turning line items off also clears
                    // UseEquivalencies. Turning line items back on does not restore it. The
                    // constructor's ShowUseEquivalencies rule and the equivalency check in
                    // Validate rely on the same dependency.
                    if (!_useLineItems)
                    {
                        UseEquivalencies = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets if sync related entities by identifier should be used or not.
        /// </summary>
        public bool AllowRelatedEntityIdentifierSyncing
        {
            get
            {
                return _allowRelatedEntityIdentifierSyncing;
            }

            set
            {
                if (_allowRelatedEntityIdentifierSyncing != value)
                {
                    _allowRelatedEntityIdentifierSyncing = value;

                    OnPropertyChanged("AllowRelatedEntityIdentifierSyncing");
                }
            }
        }

        /// <summary>
        /// Gets or sets if equivalencies are to be used.
        /// </summary>
        public bool UseEquivalencies
        {
            get
            {
                return _useEquivalencies;
            }

            set
            {
                if (_useEquivalencies != value)
                {
                    _useEquivalencies = value;

                    OnPropertyChanged("UseEquivalencies");
                }
            }
        }

        /// <summary>
        /// Gets or sets the source size for line item equivalency calculations.
        /// </summary>
        public Field EquivalencySourceSize
        {
            get
            {
                return _equivalencySourceSize;
            }

            set
            {
                if (_equivalencySourceSize != value)
                {
                    _equivalencySourceSize = value;

                    OnPropertyChanged("EquivalencySourceSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets the destination size for line item equivalency calculations.
        /// </summary>
        public Field EquivalencyDestinationSize
        {
            get
            {
                return _equivalencyDestinationSize;
            }

            set
            {
                if (_equivalencyDestinationSize != value)
                {
                    _equivalencyDestinationSize = value;

                    OnPropertyChanged("EquivalencyDestinationSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets if international time zones should be displayed.
        /// </summary>
        public bool DisplayInternationalTimeZones
        {
            get
            {
                return _displayInternationalTimeZones;
            }

            set
            {
                if (_displayInternationalTimeZones != value)
                {
                    _displayInternationalTimeZones = value;

                    OnPropertyChanged("DisplayInternationalTimeZones");
                }
            }
        }

        /// <summary>
        /// Gets or sets the various measurement settings, or structure, for the business unit.
        /// </summary>
        public MeasurementOptions MeasurementOptions
        {
            get
            {
                return _measurementOptions;
            }

            set
            {
                if (_measurementOptions != value)
                {
                    _measurementOptions = value;

                    OnPropertyChanged("MeasurementOptions");
                }
            }
        }

        /// <summary>
        /// Gets or sets the measurement options view model edit.
        /// </summary>
        public MeasurementOptionsEditViewModel MeasurementOptionsEditViewModel
        {
            get
            {
                return _measurementOptionsEditViewModel;
            }

            set
            {
                if (_measurementOptionsEditViewModel != value)
                {
                    _measurementOptionsEditViewModel = value;

                    OnPropertyChanged("MeasurementOptionsEditViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default unit of cost.
        /// </summary>
        public Field DefaultCostUnit
        {
            get
            {
                return _defaultUnitofCost;
            }

            set
            {
                if (_defaultUnitofCost != value)
                {
                    _defaultUnitofCost = value;

                    OnPropertyChanged("DefaultCostUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default unit of service.
        /// </summary>
        public Field DefaultServiceUnit
        {
            get
            {
                return _defaultUnitofService;
            }

            set
            {
                if (_defaultUnitofService != value)
                {
                    _defaultUnitofService = value;

                    OnPropertyChanged("DefaultServiceUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default unit of bulk service.
        /// </summary>
        public Field DefaultBulkServiceUnit
        {
            get
            {
                return _defaultUnitofBulkService;
            }

            set
            {
                if (_defaultUnitofBulkService != value)
                {
                    _defaultUnitofBulkService = value;

                    OnPropertyChanged("DefaultBulkServiceUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default unit of worker actuals.
        /// </summary>
        public Field DefaultWorkerActualsUnit
        {
            get
            {
                return _defaultUnitOfWorkerActuals;
            }

            set
            {
                if (_defaultUnitOfWorkerActuals != value)
                {
                    _defaultUnitOfWorkerActuals = value;

                    OnPropertyChanged("DefaultWorkerActualsUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alias for the "Size1" user defined field
        /// for the business unit
        /// </summary>
        public string Size1Alias
        {
            get
            {
                return _size1Alias;
            }

            set
            {
                if (_size1Alias != value)
                {
                    _size1Alias = value;

                    OnPropertyChanged("Size1Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alias for the "Size2" user defined field
        /// for the business unit
        /// </summary>
        public string Size2Alias
        {
            get
            {
                return _size2Alias;
            }

            set
            {
                if (_size2Alias != value)
                {
                    _size2Alias = value;

                    OnPropertyChanged("Size2Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alias for the "Size3" user defined field
        /// for the business unit
        /// </summary>
        public string Size3Alias
        {
            get
            {
                return _size3Alias;
            }

            set
            {
                if (_size3Alias != value)
                {
                    _size3Alias = value;

                    OnPropertyChanged("Size3Alias");
                }
            }
        }
        /// <summary>
        /// Gets or sets the alias for the "Category1" user defined field
        /// for the business unit
        /// </summary>
        public string Category1Alias
        {
            get
            {
                return _category1Alias;
            }

            set
            {
                if (_category1Alias != value)
                {
                    _category1Alias = value;

                    OnPropertyChanged("Category1Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alias for the "Category2" user defined field
        /// for the business unit
        /// </summary>
        public string Category2Alias
        {
            get
            {
                return _category2Alias;
            }

            set
            {
                if (_category2Alias != value)
                {
                    _category2Alias = value;

                    OnPropertyChanged("Category2Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alias for the "Category3" user defined field
        /// for the business unit
        /// </summary>
        public string Category3Alias
        {
            get
            {
                return _category3Alias;
            }

            set
            {
                if (_category3Alias != value)
                {
                    _category3Alias = value;

                    OnPropertyChanged("Category3Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the quantity precision for the business unit
        /// </summary>
        public int QuantityPrecision
        {
            get
            {
                return _quantityPrecision;
            }

            set
            {
                if (_quantityPrecision != value)
                {
                    _quantityPrecision = value;

                    OnPropertyChanged("QuantityPrecision");
                }
            }
        }

        /// <summary>
        /// Gets or sets the algorithm stop limit for the business unit
        /// </summary>
        public int? AlgoPerformanceStopLimit
        {
            get
            {
                return _algoPerformanceStopLimit;
            }

            set
            {
                if (_algoPerformanceStopLimit != value)
                {
                    _algoPerformanceStopLimit = value;

                    OnPropertyChanged("AlgoPerformanceStopLimit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the default culture for this business unit.
        /// </summary>
        public CultureInfo DefaultCultureInfo
        {
            get
            {
                return _defaultCultureInfo;
            }

            set
            {
                // CultureInfo has no == overload, so this compares references. GetCultureInfo
                // returns one cached instance per name, so setting the same culture twice through
                // it raises no notification.
                if (DefaultCultureInfo != value)
                {
                    _defaultCultureInfo = value;

                    OnPropertyChanged("DefaultCultureInfo");
                }
            }
        }

        /// <summary>
        /// Gets or sets if optimal route metrics are to be used.
        /// </summary>
        public bool CalculateOptimalRouteMetrics
        {
            get
            {
                return _calculateOptimalRouteMetrics;
            }

            set
            {
                if (_calculateOptimalRouteMetrics != value)
                {
                    _calculateOptimalRouteMetrics = value;

                    OnPropertyChanged("CalculateOptimalRouteMetrics");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Belbemex One default role lookup text property, used strictly because LiveLookupEntry doesn't let us do it any other way.
        /// </summary>
        public string BelbemexOneDefaultRoleLookupText
        {
            get
            {
                return _belbemexOneDefaultRoleLookupText;
            }

            set
            {
                if (_belbemexOneDefaultRoleLookupText != value)
                {
                    _belbemexOneDefaultRoleLookupText = value;

                    // Raised through the three-argument overload, unlike the other setters in this
                    // class.
                    OnPropertyChanged("BelbemexOneDefaultRoleLookupText", false, false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the BelbemexOne default region lookup text property, used strictly because LiveLookupEntry doesn't let us do it any other way.
        /// </summary>
        public string BelbemexOneDefaultEntityCreateInRegionLookupText
        {
            get
            {
                return _belbemexOneDefaultEntityCreateInRegionLookupText;
            }

            set
            {
                if (_belbemexOneDefaultEntityCreateInRegionLookupText != value)
                {
                    _belbemexOneDefaultEntityCreateInRegionLookupText = value;

                    // Same overload as the role lookup text above.
                    OnPropertyChanged("BelbemexOneDefaultEntityCreateInRegionLookupText", false, false);
                }
            }
        }

        /// <summary>
        /// Gets or sets if line items should be displayed for this view, used for purchaseable features.
        /// </summary>
        public bool ShowUseLineItems { get; set; }

        /// <summary>
        /// Gets or sets if allow related entity identifier syncing should be displayed for this view, used for purchaseable features.
        /// </summary>
        public bool ShowAllowRelatedEntityIdentifierSyncing { get; set; }

        /// <summary>
        /// Gets or sets if equivalencies should be displayed for this view, used for purchaseable features.
        /// </summary>
        public bool ShowUseEquivalencies { get; set; }

        /// <summary>
        /// Gets if optimal route metrics should be shown.
        /// </summary>
        public bool ShowOptimalRouteMetrics
        {
            // Computed on every read from the current permissions, with no notification. Both
            // optimal route metrics and Insight are required.
            get
            {
                return UserPermissions.HasOptimalRouteMetrics
                       && UserPermissions.HasInsight;
            }
        }

        /// <summary>
        /// Gets or sets if the external data feed is to be turned on or off
        /// </summary>
        public bool ExternalDataFeedEnabled
        {
            get
            {
                return _externalDataFeedEnabled;
            }

            set
            {
                if (ExternalDataFeedEnabled != value)
                {
                    _externalDataFeedEnabled = value;

                    OnPropertyChanged("ExternalDataFeedEnabled");
                    // IsAuthorizationEnabled is derived from this flag and EnableAuthorization, so
                    // it has to be re-announced whenever either of them changes.
                    OnPropertyChanged("IsAuthorizationEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of message format the external data feed should use
        /// </summary>
        public BusinessUnit.DataFeedMessageContentType MessageContentType
        {
            get
            {
                return _messageContentType;
            }

            set
            {
                if (_messageContentType != value)
                {
                    _messageContentType = value;

                    OnPropertyChanged("MessageContentType");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not to enable authorization credentials for sending data to the external data feed
        /// </summary>
        public bool EnableAuthorization
        {
            get
            {
                return _enableAuthorization;
            }

            set
            {
                if (EnableAuthorization != value)
                {
                    _enableAuthorization = value;

                    OnPropertyChanged("EnableAuthorization");
                    // Also refreshes the derived flag.
                    OnPropertyChanged("IsAuthorizationEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets the username for external data feed authorization
        /// </summary>
        public string Username
        {
            get
            {
                return _username;
            }

            set
            {
                if (Username != value)
                {
                    _username = value;

                    OnPropertyChanged("Username");
                }
            }
        }

        /// <summary>
        /// Gets or sets the password for external data feed authorization
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                if (Password != value)
                {
                    _password = value;

                    OnPropertyChanged("Password");
                }
            }
        }

        /// <summary>
        /// Gets or sets the retyped password for external data feed authorization
        /// </summary>
        public string RetypePassword
        {
            get
            {
                return _retypePassword;
            }

            set
            {
                if (RetypePassword != value)
                {
                    _retypePassword = value;

                    OnPropertyChanged("RetypePassword");
                }
            }
        }

        /// <summary>
        /// Gets or sets the url to send the external data feed to
        /// </summary>
        public string DataFeedUrl
        {
            get
            {
                return _dataFeedUrl;
            }

            set
            {
                if (DataFeedUrl != value)
                {
                    _dataFeedUrl = value;

                    OnPropertyChanged("DataFeedUrl");
                }
            }
        }

        #endregion Properties



        #region EntityViewModel<BusinessUnit> Overrides

        /// <summary>
        /// Populates the view model properties with the properties of the given item.
        /// </summary>
        /// <param name="item">The business unit to populate the properties from.</param>
        /// <param name="editState">The EditState that the EntityEditView is currently in.</param>
        /// <param name="existingEntities">The collection of existing business units.</param>
        public override void Populate(BusinessUnit item, EntityEditState editState, Collection<BusinessUnit> existingEntities)
        {
            // Passes null instead of existingEntities to the base.
            base.Populate(item, editState, null);

            // Only an existing unit keeps its identifier. Every other edit state starts with an
            // empty one, and null becomes an empty string so the validators and comparisons see a
            // string.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? String.Empty;
            }
            else
            {
                Identifier = String.Empty;
            }
            Description = item.Description ?? String.Empty;
            DefaultBulkServiceUnit = item.UnitOfBulkService;
            DefaultCostUnit = item.UnitOfCost;
            DefaultServiceUnit = item.UnitOfService;
            DefaultWorkerActualsUnit = item.UnitOfWorkerActuals;
            GeocoderVendor = item.GeocoderVendor;

            // A vendor that is not flagged as specified becomes null here, which PrepareItem reads
            // as "no vendor chosen".
            RttVendor = item.RttVendorSpecified
                            ? (RttVendor?)item.RttVendor
                            : null;

            // Populate fills in missing nested settings on the passed item itself, so the reads of
            // item.Defaults further down never meet null.
            if (item.Defaults == null)
            {
                item.Defaults = new BusinessUnit.DefaultSettings();
            }

            // Country and the flags below are copied as they are.
            DefaultCountry = item.DefaultCountry;
            DisplayInternationalTimeZones = item.DisplayInternationalTimeZones;
            // Set before UseEquivalencies, so its cascade cannot clear a value loaded afterwards.
            UseLineItems = item.UseLineItems;
            AllowRelatedEntityIdentifierSyncing = item.AllowRelatedEntityIdentifierSyncing;

            // A new unit always starts at LineItemType.None rather than whatever the passed item
            // carries.
            if(editState == EntityEditState.New)
            {
                // Make sure this gets set to a valid value for when creating new business units.
                DefaultLineItemType = LineItemType.None;
            }
            else
            {
                // Defaults were made non-null above.
                DefaultLineItemType = item.Defaults.LineItemType;
            }

            // Kept only in the field, with no property or notification, so the value survives a
            // Populate and PrepareItem round trip unchanged.
            _defaultActiveAlertRecipientRegionEntityKey = item.DefaultActiveAlertRecipientRegionEntityKey;

            // Same as Defaults: the item gets an empty BelbemexOne settings object if it has none.
            if (item.BelbemexOne == null)
            {
                item.BelbemexOne = new BusinessUnit.BelbemexOneSettings();
            }
            BelbemexOneDefaultRole = item.BelbemexOneDefaultRole;
            BelbemexOneDefaultEntityCreateInRegion = item.BelbemexOneDefaultEntityCreateInRegion;

            // Size aliases fall back to the defaults only when null, so an empty stored alias
            // stays empty. Category aliases below also replace an empty string with the default.
            Size1Alias = (item.Size1Alias ?? BusinessUnit.DefaultSize1Alias);
            Size2Alias = (item.Size2Alias ?? BusinessUnit.DefaultSize2Alias);
            Size3Alias = (item.Size3Alias ?? BusinessUnit.DefaultSize3Alias);

            Category1Alias = String.IsNullOrEmpty(item.Category1Alias)
                ? BusinessUnit.DefaultCategory1Alias
                : item.Category1Alias;
            Category2Alias = String.IsNullOrEmpty(item.Category2Alias)
                ? BusinessUnit.DefaultCategory2Alias
                : item.Category2Alias;
            Category3Alias = String.IsNullOrEmpty(item.Category3Alias)
                ? BusinessUnit.DefaultCategory3Alias
                : item.Category3Alias;
            // Loaded for every user, unlike the stop limit below.
            QuantityPrecision = item.QuantityPrecision;
            // Algo Performance Stop Limit, Super User Only
            if (IsSuperUserContext)
            {
                AlgoPerformanceStopLimit = item.AlgoPerformanceStopLimit;
            }
            IgnoreSkuServiceTime = item.IgnoreSkuServiceTimeForBulkService;
            // Created on the item itself so the edit view model always gets options.
            if (item.MeasurementOptions == null)
            {
                item.MeasurementOptions = new MeasurementOptions();
            }

            // A new edit view model is created on every Populate and subscribed to. The field is
            // assigned directly, so no change notification is raised for
            // MeasurementOptionsEditViewModel here. The item's MeasurementOptions were made
            // non-null just above, so Populate always receives an instance.
            _measurementOptionsEditViewModel = new MeasurementOptionsEditViewModel();
            _measurementOptionsEditViewModel.Populate(item.MeasurementOptions);
            // The handler keeps MeasurementOptions in step with edits made through the edit view
            // model.
            _measurementOptionsEditViewModel.PropertyChanged += MeasurementOptionsEditViewModelOnPropertyChanged;

            // This reads the EditState property rather than the editState parameter. New units,
            // and units without a stored culture name, take the current thread culture. Looking it
            // up by name through GetCultureInfo returns the cached read-only culture, without the
            // thread's user overrides. An unknown stored name makes GetCultureInfo throw
            // CultureNotFoundException.
            if (EditState == EntityEditState.New || item.Defaults.CultureName == null)
            {
                // The thread's culture name is used as the default for new units.
                DefaultCultureInfo = CultureInfo.GetCultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            }
            else
            {
                // The stored name must be a culture name GetCultureInfo knows.
                DefaultCultureInfo = CultureInfo.GetCultureInfo(item.Defaults.CultureName);
            }

            // This runs after UseLineItems was set above, so the stored value is applied as it is.
            // If UseLineItems were assigned after this line and changed to false, its setter would
            // clear this flag again.
            UseEquivalencies = item.UseEquivalencies;
            EquivalencySourceSize = item.EquivalencySourceSize;
            EquivalencyDestinationSize = item.EquivalencyDestinationSize;
            CalculateOptimalRouteMetrics = item.CalculateOptimalRouteMetrics;

            // external data feed
            if (UserPermissions.HasExternalDataFeed)
            {
                if (item.DataFeedSettings == null)
                {
                    item.DataFeedSettings = new BusinessUnit.ExternalDataFeedSettings();
                }

                // DataFeedSettings were made non-null just above.
                ExternalDataFeedEnabled = item.DataFeedSettings.ExternalDataFeedEnabled;
                MessageContentType = item.DataFeedSettings.MessageContentType;
                // The URL is loaded whatever the enabled flag says.
                DataFeedUrl = item.DataFeedSettings.DataFeedUrl;

                // Read before the credentials, which depend on it.
                EnableAuthorization = item.DataFeedSettings.EnableAuthorization;
                // With authorization on, RetypePassword is seeded from the stored password so the
                // match check in Validate passes on load. With it off, both passwords are blanked
                // but Username keeps whatever it held.
                if (EnableAuthorization)
                {
                    Username = item.DataFeedSettings.Username;
                    Password = item.DataFeedSettings.Password;
                    // Copied from the property just set, so both fields hold the same reference.
                    RetypePassword = Password;
                }
                else
                {
                    // Only the password fields are blanked. Username keeps its prior value.
                    Password = "";
                    RetypePassword = "";
                }
            }

            // Reset after every assignment above, so the loaded values count as the unchanged
            // state.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Updates the given item from the view model properties.
        /// </summary>
        /// <param name="item">The business unit to prepare.</param>
        public override void PrepareItem(ref BusinessUnit item)
        {
            // The base runs first, and the fields below overwrite the item.
            base.PrepareItem(ref item);
            // An empty identifier from Populate is written as it is.
            item.Identifier = Identifier;
            item.Description = Description;

            item.UnitOfService = DefaultServiceUnit;
            item.UnitOfCost = DefaultCostUnit;
            item.UnitOfBulkService = DefaultBulkServiceUnit;
            item.UnitOfWorkerActuals = DefaultWorkerActualsUnit;


            // Reset to None first, so a cleared selection does not keep the item's earlier vendor.
            item.RttVendor = Fenrario.Apex.Client.Common.Core.Models.RttVendor.None;
            if (RttVendor != null)
            {
                // Written only when a vendor was chosen.
                item.RttVendor = RttVendor.Value;
                item.RttVendorSpecified = true;
            }

            item.GeocoderVendor = GeocoderVendor.None;
            item.GeocoderVendorSpecified = false;
            // GeocoderVendorSpecified is true only when a vendor other than None is chosen. None
            // is written with the flag false.
            if (GeocoderVendor != GeocoderVendor.None)
            {
                item.GeocoderVendor = GeocoderVendor;
                item.GeocoderVendorSpecified = true;
            }

            // Ensured again because PrepareItem may receive an item that never went through
            // Populate.
            if (item.Defaults == null)
            {
                item.Defaults = new BusinessUnit.DefaultSettings();
            }

            item.DefaultCountry = DefaultCountry;
            item.DisplayInternationalTimeZones = DisplayInternationalTimeZones;
            // Written together with the equivalency flag further down.
            item.UseLineItems = UseLineItems;
            item.AllowRelatedEntityIdentifierSyncing = AllowRelatedEntityIdentifierSyncing;
            // Defaults were made non-null above.
            item.Defaults.LineItemType = DefaultLineItemType;

            // Writes back the key captured in Populate, or null if Populate never ran.
            item.DefaultActiveAlertRecipientRegionEntityKey = _defaultActiveAlertRecipientRegionEntityKey;

            // Ensured for items that did not pass through Populate.
            if (item.BelbemexOne == null)
            {
                item.BelbemexOne = new BusinessUnit.BelbemexOneSettings();
            }

            // BelbemexOne settings exist at this point.
            item.BelbemexOneDefaultRole = BelbemexOneDefaultRole;
            item.BelbemexOneDefaultEntityCreateInRegion = BelbemexOneDefaultEntityCreateInRegion;

            // Aliases are written back exactly as edited.
            item.Size1Alias = Size1Alias;
            item.Size2Alias = Size2Alias;
            item.Size3Alias = Size3Alias;
            item.Category1Alias = Category1Alias;
            item.Category2Alias = Category2Alias;
            item.Category3Alias = Category3Alias;
            item.QuantityPrecision = QuantityPrecision;
            // Algo Performance Stop Limit, Super User Only
            if (IsSuperUserContext)
            {
                item.AlgoPerformanceStopLimit = AlgoPerformanceStopLimit;
            }
            item.IgnoreSkuServiceTimeForBulkService = IgnoreSkuServiceTime;
            // Options are assigned only when the item has none. The edit view model's options are
            // used if MeasurementOptions is null.
            if (item.MeasurementOptions == null)
            {
                // Used only when the item's options are null.
                item.MeasurementOptions = MeasurementOptions ?? MeasurementOptionsEditViewModel.MeasurementOptions;
            }
            

            // UseLineItems was written above, matching the load order.
            item.UseEquivalencies = UseEquivalencies;
            item.EquivalencySourceSize = EquivalencySourceSize;
            item.EquivalencyDestinationSize = EquivalencyDestinationSize;
            
            // DefaultCultureInfo must be non-null here. Populate always assigns it, so Populate
            // has to run before PrepareItem.
            item.Defaults.CultureName = DefaultCultureInfo.Name;
            item.CalculateOptimalRouteMetrics = CalculateOptimalRouteMetrics;
            
            // external data feed
            if (UserPermissions.HasExternalDataFeed)
            {
                if (item.DataFeedSettings == null)
                {
                    item.DataFeedSettings = new BusinessUnit.ExternalDataFeedSettings();
                }

                // DataFeedSettings were made non-null just above.
                item.DataFeedSettings.ExternalDataFeedEnabled = ExternalDataFeedEnabled;
                item.DataFeedSettings.MessageContentType = MessageContentType;
                item.DataFeedSettings.EnableAuthorization = EnableAuthorization;
                item.DataFeedSettings.DataFeedUrl = DataFeedUrl;
                item.DataFeedSettings.Username = Username;
                item.DataFeedSettings.Password = Password;
            }

            // Cleared because the view model now matches the item it just wrote.
            HasUnsavedChanges = false;
        }

        #endregion

        /// <summary>
        /// returns true if the external data feed is turned on and authorization is enabled
        /// </summary>
        public bool IsAuthorizationEnabled
        {
            // Derived, with no backing field. Both setters it depends on raise its notification.
            get
            {
                return ExternalDataFeedEnabled && EnableAuthorization;
            }
        }

        /// <summary>
        /// A function to short-cut the validation process, preventing all the fields from displaying as invalid as soon as one fails validation.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // This function will short-cut the validation process so it stops as soon as it has reached a failed field.
            // Ultimately, we want it to pass on the first failure to the person editing so they know what's wrong first before continuing.
            ValidationResult result = BusinessUnit.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Description errors appear only after the identifier passes.
            result = BusinessUnit.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // The precision is validated before the aliases, so a precision error is reported
            // first.
            result = BusinessUnit.QuantityPrecisionValidator.Validate(QuantityPrecision, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Aliases are checked in the order Size1 to Size3, then Category1 to Category3.
            result = BusinessUnit.Size1AliasValidator.Validate(Size1Alias, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = BusinessUnit.Size2AliasValidator.Validate(Size2Alias, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = BusinessUnit.Size3AliasValidator.Validate(Size3Alias, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = BusinessUnit.Category1AliasValidator.Validate(Category1Alias, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = BusinessUnit.Category2AliasValidator.Validate(Category2Alias, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = BusinessUnit.Category3AliasValidator.Validate(Category3Alias, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // The role is required only with the user sync permission. The region check below
            // needs only HasBelbemexOne.
            if (BelbemexOneDefaultRole == null && UserPermissions.HasBelbemexOneUserSync)
            {
                // Names the caption of the missing role field.
                return new ValidationResult(false, String.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, BusinessUnitBelbemexOneEditView.DefaultUserRoleCaption));
            }

            if (BelbemexOneDefaultEntityCreateInRegion == null && UserPermissions.HasBelbemexOne)
            {
                // Names the caption of the missing region field.
                return new ValidationResult(false, String.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, BusinessUnitBelbemexOneEditView.DefaultEntityRegionCaption));
            }
            
            // Checked only while both line items and equivalencies are on. Two equal values fail,
            // whichever they are.
            if(UseLineItems && UseEquivalencies && EquivalencyDestinationSize == DefaultWorkerActualsUnit)
            {
                // The message names the worker actuals unit conflict.
                return new ValidationResult(false, ProjectResources.EquivalencyDestinationIsUnitOfWorkerActuals);
            }

            // String.Equals compares ordinally. Two nulls match, but null and an empty string do
            // not.
            if (EnableAuthorization && !String.Equals(Password, RetypePassword))
            {
                string errorMessage = ProjectResources.PasswordsDoNotMatchError;

                // A password mismatch is reported only while authorization is enabled.
                return new ValidationResult(false, errorMessage);
            }

            // Runs for every user, even though only a super user context loads or saves this
            // value.
            result = BusinessUnit.AlgoPerformanceStopLimitValidator.Validate(AlgoPerformanceStopLimit, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                // Returned only when the stop limit is invalid.
                return result;
            }

            // The unit being edited in the current context passes with a warning message instead
            // of an error. This returns before base.Validate runs.
            if (EntityKey == SingleRegionContext.Current.BusinessUnitEntityKey)
            {
                // Carries a valid result together with a warning message.
                return new ValidationResult(true, ProjectResources.CurrentBusinessUnitModifyWarning);
            }

            // Reached only when every check above passed and the unit is not the current one.
            return base.Validate();
        }

        private void MeasurementOptionsEditViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Reassigns MeasurementOptions and then raises the notification again by hand. The
            // setter only notifies when the reference changes, so if the edit view model hands
            // back the same instance after changing it, this explicit call is what still tells
            // bindings that the options changed.
            MeasurementOptions = MeasurementOptionsEditViewModel.MeasurementOptions;
            // Raised even when the setter just raised it.
            OnPropertyChanged("MeasurementOptions");
        }
    }
}
