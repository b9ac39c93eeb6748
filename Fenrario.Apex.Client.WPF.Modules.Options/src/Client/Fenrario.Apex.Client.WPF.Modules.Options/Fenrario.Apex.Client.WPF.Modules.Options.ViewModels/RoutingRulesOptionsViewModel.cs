/*
 * Backs the routing rules options page. At construction it decides which advanced routing option
 * groups are visible, based on purchased features, the planning permission and the
 * ShowPurchasableFeatures switch. It edits three sets of ignore flags held by the shared
 * RouteManipulationSettings. Populate copies the flags in, clearing four service-pattern bits when
 * rolling horizon routing is purchased, and Save writes the three values back. RequiresLogout is
 * always false for this page.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    public class RoutingRulesOptionsViewModel : EditableViewModel, IOptionsChildViewModel
    {
        #region Declarations

        /// <summary>
        /// Shared settings object that Populate reads from and Save writes to; the three flag
        /// fields below hold the values being edited.
        /// </summary>
        private RouteManipulationSettings _routeManipulationSettings;
        private AutomaticPlacement.IgnoreFlags _placementIgnoreFlags;
        private SequenceOptions.IgnoreFlags _sequenceIgnoreFlags;
        private OptimizeOptions.IgnoreFlags _optimizeIgnoreFlags;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Each Show flag starts false, and the constructor only ever sets it to true;
        /// ShowPurchasableFeatures turns all of them on. Equipment restrictions, priority stops,
        /// limit stops and time windows also turn on with HasPlanning. Optimize routes, reloads,
        /// preferred route identifier and cell routing need their own purchased feature or the
        /// switch.
        /// </summary>
        public RoutingRulesOptionsViewModel(CorePersistableSettings coreSettings)
        {
            _routeManipulationSettings = coreSettings.RouteManipulationSettings;

            var hasOptimizeRoutes = UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.OptimizeRoutes);
            var hasAdvancedRouting = UserPermissions.HasPlanning;
            if (hasOptimizeRoutes || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingOptimizeRoutesOptions = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.ReloadDepots) || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingReloadsOptions = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EquipmentUsedForServicePatterns) || hasAdvancedRouting || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingEquipmentRestrictionsOptions = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.PriorityStops) || hasAdvancedRouting || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingPriorityStopsOptions = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.PreferredRouteIdentifier) || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingPreferredRouteIdentifier = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.LimitStopsOnRoute) || hasAdvancedRouting || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingLimitStopsOnRoute = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.CellRouting) || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingCellRoutingOptions = true;
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.RouteStopTimeWindows) || hasAdvancedRouting || PurchasableFeatureSettings.ShowPurchasableFeatures)
                ShowAdvancedRoutingMeetTimeWindowsOptions = true;
            // Read once here; both Populate and IsOrderDateCheckboxEnabled depend on this value.
            IsRollingHorizonPurchased = UserPermissions.HasRollingHorizonRouting;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Like the two flag properties below, it raises a change notification only when the value
        /// actually differs.
        /// </summary>
        public AutomaticPlacement.IgnoreFlags PlacementIgnoreFlags
        {
            get { return _placementIgnoreFlags; }
            set
            {
                if (_placementIgnoreFlags != value)
                {
                    _placementIgnoreFlags = value;
                    OnPropertyChanged("PlacementIgnoreFlags");
                }
            }
        }

        public SequenceOptions.IgnoreFlags SequenceIgnoreFlags
        {
            get { return _sequenceIgnoreFlags; }
            set
            {
                if (_sequenceIgnoreFlags != value)
                {
                    _sequenceIgnoreFlags = value;
                    OnPropertyChanged("SequenceIgnoreFlags");
                }
            }
        }

        public OptimizeOptions.IgnoreFlags OptimizeIgnoreFlags
        {
            get { return _optimizeIgnoreFlags; }
            set
            {
                if (_optimizeIgnoreFlags != value)
                {
                    _optimizeIgnoreFlags = value;
                    OnPropertyChanged("OptimizeIgnoreFlags");
                }
            }
        }

        public bool ShowAdvancedRoutingOptimizeRoutesOptions { get; set; }

        public bool ShowAdvancedRoutingReloadsOptions { get; set; }
        /// <summary>
        /// This and the other ...AndOptimizeRoutesOptions properties are recomputed on each read
        /// from two plain flags. They are true only when both their own group and the
        /// optimize-routes group are visible, and they raise no change notification of their own.
        /// </summary>
        public bool ShowAdvancedRoutingReloadsAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingReloadsOptions && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }

        public bool ShowAdvancedRoutingEquipmentRestrictionsOptions { get; set; }
        public bool ShowAdvancedRoutingEquipmentRestrictionsAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingEquipmentRestrictionsOptions && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }

        public bool ShowAdvancedRoutingPriorityStopsOptions { get; set; }

        public bool ShowAdvancedRoutingPreferredRouteIdentifier { get; set; }

        public bool ShowAdvancedRoutingLimitStopsOnRoute { get; set; }
        public bool ShowAdvancedRoutingLimitStopsOnRouteAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingLimitStopsOnRoute && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }
        public bool ShowAdvancedRoutingPreferredRouteIdentifierAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingPreferredRouteIdentifier && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }
        public bool ShowAdvancedRoutingPriorityStopsAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingPriorityStopsOptions && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }

        public bool ShowAdvancedRoutingCellRoutingOptions { get; set; }
        public bool ShowAdvancedRoutingCellRoutingAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingCellRoutingOptions && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }

        public bool ShowAdvancedRoutingMeetTimeWindowsOptions { get; set; }
        public bool ShowAdvancedRoutingMeetTimeWindowsAndOptimizeRoutesOptions
        {
            get { return ShowAdvancedRoutingMeetTimeWindowsOptions && ShowAdvancedRoutingOptimizeRoutesOptions; }
        }

        /// <summary>
        /// Evaluated on every read against the current user's purchased features, unlike the Show
        /// flags that are fixed in the constructor.
        /// </summary>
        public bool ShowReloadDepotSkuRestrictions
        {
            get { return UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.ReloadDepotSkuRestrictions) || PurchasableFeatureSettings.ShowPurchasableFeatures; }
        }

        /// <summary>
        /// Follows whether the current region's business unit uses line items; it has no setter and
        /// raises no notification.
        /// </summary>
        public bool EnableReloadDepotSkuRestrictions
        {
            get { return SingleRegionContext.Current.BusinessUnit.UseLineItems; }
        }

        public bool IsRollingHorizonPurchased 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Disabled exactly when rolling horizon routing is purchased, which is also when Populate
        /// clears the order date match bits.
        /// </summary>
        public bool IsOrderDateCheckboxEnabled 
        { 
            get { return !IsRollingHorizonPurchased; } 
        }

        /// <summary>
        /// This page never asks for a logout after saving.
        /// </summary>
        public bool RequiresLogout
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Public Methods and Overrides

        /// <summary>
        /// Populate the view
        /// </summary>
        public void Populate()
        {
            PlacementIgnoreFlags = _routeManipulationSettings.PlacementIgnoreFlags;
            SequenceIgnoreFlags = _routeManipulationSettings.SequenceIgnoreFlags;
            OptimizeIgnoreFlags = _routeManipulationSettings.OptimizeIgnoreFlags;


            // With rolling horizon routing, two placement bits and two optimize bits are cleared
            // and the other bits are kept. For example, a placement value with
            // IncompatibleServicePattern and one other bit set keeps only the other bit. Because
            // Save writes these properties back, the cleared bits are stored on the next save.
            if (IsRollingHorizonPurchased)
            {
                PlacementIgnoreFlags &= ~AutomaticPlacement.IgnoreFlags.IncompatibleServicePattern;
                PlacementIgnoreFlags &= ~AutomaticPlacement.IgnoreFlags.ServicePatternsOutsideEffectiveDateRange;
                OptimizeIgnoreFlags &= ~OptimizeOptions.IgnoreFlags.ServicePatternOrderBedDateMatch;
                OptimizeIgnoreFlags &= ~OptimizeOptions.IgnoreFlags.ServicePatternOrderDateMatch;
            }

            // Since we have populated the view, set the HasUnsavedChanges showing
            // that the view hasn't yet been updated.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Save the view
        /// </summary>
        public void Save()
        {
            // SequenceIgnoreFlags is written back exactly as loaded. Save itself neither resets
            // HasUnsavedChanges nor publishes any event.
            _routeManipulationSettings.PlacementIgnoreFlags = PlacementIgnoreFlags;
            _routeManipulationSettings.SequenceIgnoreFlags = SequenceIgnoreFlags;
            _routeManipulationSettings.OptimizeIgnoreFlags = OptimizeIgnoreFlags;
        }

        #endregion

        
    }
}
