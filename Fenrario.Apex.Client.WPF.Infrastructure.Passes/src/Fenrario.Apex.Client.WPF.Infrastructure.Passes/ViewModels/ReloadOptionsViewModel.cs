/*
 * Edits a ReloadOptions model through bindable properties that a WPF view can show and change.
 * Populate copies a model into the properties and splits depots into assigned and unassigned lists
 * on a child view model. Prepare writes the edited values and the assigned depot keys back into a
 * model. Validate checks the edited values before they are written. Both Populate and Prepare
 * clear HasUnsavedChanges at the end, so each acts as a load or save point for the edit session.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;

    using Common;
    using Common.Core.Models;
    using Foundation;
    using Foundation.ViewModels;
    using Infrastructure.Routing;
    using Resources;
    using Services;
    using Presentation.Interfaces;
    using Common.Core.Tools;
    using Common.Core.Interfaces;

    #endregion

    /// <summary>
    /// Each writable option setter raises PropertyChanged only when the new value differs from the
    /// stored one. Setters whose value feeds a computed property also raise that property's name,
    /// so bindings on derived flags stay current.
    /// </summary>
    public class ReloadOptionsViewModel : EditableViewModel
    {
        #region Fields
        /// <summary>
        /// Holds the full depot set. PopulateChildrenViewModel puts every cached depot that is not
        /// already assigned into the unassigned list.
        /// </summary>
        private IEntityCache<Depot> _depotCache;

        private Boolean _useMinimumPercentOfTripCapacity;
        private Boolean _enableRunTimeReloads;
        private Boolean _enableCapacityReloads;
        private Boolean _useDepotServiceTimeForReloadTime;
        private Boolean _useOriginAsReloadDepot;
        private Boolean _mustMakeAllTripMinimums;
        private Double _capacityReloadThresholdPercent;
        private TimeSpan _fixedReloadTime;
        /// <summary>
        /// Nullable, so an empty entry stays null here and is passed to the model and to its
        /// validator as null.
        /// </summary>
        private Int32? _maximumNumberOfReloads;
        private LoadAction _reloadAction;
        private Boolean _reloadAfterLastStop;
        private Boolean _nonGeographicReloading;
        private Boolean _considerDepotSkuRestrictions;
        private Boolean _considerDepotSkuCosts;
        private TimeSpan _tripMaximumPaidTime;
        private TimeSpan? _tripMinimumPaidTime;
        /// <summary>
        /// Null means no minimum percent was set. Populate keeps this in step with
        /// _useMinimumPercentOfTripCapacity, and Prepare reads that flag to decide whether this
        /// value is written at all.
        /// </summary>
        private Double? _tripMinimumPercentOfCapacity;
        private TimeSpan _variableReloadTime;
        /// <summary>
        /// Each size is null when its matching _useMaxRouteQuantitySize flag was off in the loaded
        /// model, or when the model had no MaxRouteQuantity.
        /// </summary>
        private Double? _maxRouteQuantitySize1;
        private Double? _maxRouteQuantitySize2;
        private Double? _maxRouteQuantitySize3;
        private Boolean _useMaxRouteQuantitySize1;
        private Boolean _useMaxRouteQuantitySize2;
        private Boolean _useMaxRouteQuantitySize3;

        #endregion

        #region Instantiation

        /// <summary>
        /// Stores the depot cache and the child view model that holds the assigned and unassigned
        /// depot lists, then registers that child with AddChild. It also builds the reload action
        /// choices and sets the two display flags.
        /// </summary>
        public ReloadOptionsViewModel(IEntityChildrenViewModel<Depot> depotChildrenViewModel, IEntityCache<Depot> depotCache)
        {
            _depotCache = depotCache;
            DepotChildrenViewModel = depotChildrenViewModel;
            AddChild(depotChildrenViewModel);

            // Builds the drop-down source as enum value and localized text pairs, in the order
            // Enum.GetValues returns them.
            LoadActions = new ObservableCollection<KeyValuePair<LoadAction, String>>();
            foreach (LoadAction action in Enum.GetValues(typeof(LoadAction)))
            {
                // OptimizeWithRoute is left out, so it can't be chosen as a reload action here.
                if (action != LoadAction.OptimizeWithRoute)
                {
                    LoadActions.Add(
                        new KeyValuePair<LoadAction, String>(action, action.ToLocalizedString()));
                }
            }

            // These are plain auto-properties that raise no change notification. The constructor
            // turns both on by default.
            IsPickupEnabled = true;
            IsTripOptionsVisible = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Computed from the two reload kinds. Both of their setters raise "EnableReloads", because
        /// this getter has no stored value of its own to notify from.
        /// </summary>
        public Boolean EnableReloads
        {
            get { return EnableCapacityReloads || EnableRunTimeReloads; }
        }

        /// <summary>
        /// Read live from the current business unit on every get, and no setter in this class
        /// raises a change for it.
        /// </summary>
        public Boolean EnableSKURestrictions
        {
            get { return SingleRegionContext.Current.BusinessUnit.UseLineItems; }
        }

        public IEntityChildrenViewModel<Depot>  DepotChildrenViewModel { get; private set; }

        public ObservableCollection<KeyValuePair<LoadAction, String>> LoadActions { get; private set; }

        public Boolean IsPickupEnabled { get; set; }

        public Boolean IsTripOptionsVisible { get; set; }

        public Boolean UseMinimumPercentOfTripCapacity
        {
            get { return _useMinimumPercentOfTripCapacity; }
            set
            {
                if (_useMinimumPercentOfTripCapacity != value)
                {
                    _useMinimumPercentOfTripCapacity = value;
                    OnPropertyChanged("UseMinimumPercentOfTripCapacity");
                }
            }
        }

        /// <summary>
        /// Besides its own name, the setter also raises EnableReloads, which depends on this value.
        /// </summary>
        public Boolean EnableRunTimeReloads
        {
            get { return _enableRunTimeReloads; }
            set 
            {
                if (_enableRunTimeReloads != value)
                {
                    _enableRunTimeReloads = value;
                    OnPropertyChanged("EnableRunTimeReloads");
                    OnPropertyChanged("EnableReloads");
                }
            }
        }

        /// <summary>
        /// Raises EnableReloads and CanEditCapacityReloadThreshold as well, because both are
        /// computed from this value.
        /// </summary>
        public Boolean EnableCapacityReloads
        {
            get { return _enableCapacityReloads; }
            set
            {
                if (_enableCapacityReloads != value)
                {
                    _enableCapacityReloads = value;
                    OnPropertyChanged("EnableCapacityReloads");
                    OnPropertyChanged("EnableReloads");
                    OnPropertyChanged("CanEditCapacityReloadThreshold");
                }
            }
        }

        public Boolean UseDepotServiceTimeForReloadTime
        {
            get { return _useDepotServiceTimeForReloadTime; }
            set
            {
                if (_useDepotServiceTimeForReloadTime != value)
                {
                    _useDepotServiceTimeForReloadTime = value;
                    OnPropertyChanged("UseDepotServiceTimeForReloadTime");
                }
            }
        }

        public Boolean UseOriginAsReloadDepot
        {
            get { return _useOriginAsReloadDepot; }
            set
            {
                if (_useOriginAsReloadDepot != value)
                {
                    _useOriginAsReloadDepot = value;
                    OnPropertyChanged("UseOriginAsReloadDepot");
                }
            }
        }

        /// <summary>
        /// No range check happens here. Validate checks the value with
        /// ReloadOptions.CapacityReloadThresholdPercentValidator.
        /// </summary>
        public Double CapacityReloadThresholdPercent
        {
            get { return _capacityReloadThresholdPercent; }
            set
            {
                if (_capacityReloadThresholdPercent != value)
                {
                    _capacityReloadThresholdPercent = value;
                    OnPropertyChanged("CapacityReloadThresholdPercent");
                }
            }
        }

        public TimeSpan FixedReloadTime
        {
            get { return _fixedReloadTime; }
            set
            {
                if (_fixedReloadTime != value)
                {
                    _fixedReloadTime = value;
                    OnPropertyChanged("FixedReloadTime");
                }
            }
        }

        public Int32? MaximumNumberOfReloads
        {
            get { return _maximumNumberOfReloads; }
            set
            {
                if (_maximumNumberOfReloads != value)
                {
                    _maximumNumberOfReloads = value;
                    OnPropertyChanged("MaximumNumberOfReloads");
                }
            }
        }

        /// <summary>
        /// Raises ReloadCapacityThresholdEnabled and CanEditCapacityReloadThreshold, because both
        /// getters read this value.
        /// </summary>
        public LoadAction ReloadAction
        {
            get { return _reloadAction; }
            set
            {
                if (_reloadAction != value)
                {
                    _reloadAction = value;
                    OnPropertyChanged("ReloadAction");
                    OnPropertyChanged("ReloadCapacityThresholdEnabled");
                    OnPropertyChanged("CanEditCapacityReloadThreshold");
                }
            }
        }

        public Boolean ReloadAfterLastStop
        {
            get { return _reloadAfterLastStop; }
            set
            {
                if (_reloadAfterLastStop != value)
                {
                    _reloadAfterLastStop = value;
                    OnPropertyChanged("ReloadAfterLastStop");
                }
            }
        }

        public Boolean NonGeographicReloading
        {
            get { return _nonGeographicReloading; }
            set
            {
                if (_nonGeographicReloading != value)
                {
                    _nonGeographicReloading = value;
                    OnPropertyChanged("NonGeographicReloading");
                }
            }
        }

        public Boolean ConsiderDepotSkuRestrictions
        {
            get { return _considerDepotSkuRestrictions; }
            set
            {
                if (_considerDepotSkuRestrictions != value)
                {
                    _considerDepotSkuRestrictions = value;
                    OnPropertyChanged("ConsiderDepotSkuRestrictions");
                }
            }
        }
        
        public Boolean ConsiderDepotSkuCosts
        {
            get { return _considerDepotSkuCosts; }
            set
            {
                if (_considerDepotSkuCosts != value)
                {
                    _considerDepotSkuCosts = value;
                    OnPropertyChanged("ConsiderDepotSkuCosts");
                }
            }
        }

        public TimeSpan TripMaximumPaidTime
        {
            get { return _tripMaximumPaidTime; }
            set
            {
                if (_tripMaximumPaidTime != value)
                {
                    _tripMaximumPaidTime = value;
                    OnPropertyChanged("TripMaximumPaidTime");
                }
            }
        }

        public TimeSpan? TripMinimumPaidTime
        {
            get { return _tripMinimumPaidTime; }
            set
            {
                if (_tripMinimumPaidTime != value)
                {
                    _tripMinimumPaidTime = value;
                    OnPropertyChanged("TripMinimumPaidTime");
                }
            }
        }

        public Double? TripMinimumPercentOfCapacity
        {
            get { return _tripMinimumPercentOfCapacity; }
            set
            {
                if (_tripMinimumPercentOfCapacity != value)
                {
                    _tripMinimumPercentOfCapacity = value;
                    OnPropertyChanged("TripMinimumPercentOfCapacity");
                }
            }
        }
        public TimeSpan VariableReloadTime
        {
            get { return _variableReloadTime; }
            set
            {
                if (_variableReloadTime != value)
                {
                    _variableReloadTime = value;
                    OnPropertyChanged("VariableReloadTime");
                }
            }
        }
         /// <summary>
         /// True for any reload action except None.
         /// </summary>
         public Boolean ReloadCapacityThresholdEnabled
         {
             get { return ReloadAction != LoadAction.None; }
         }
         /// <summary>
         /// Needs both a reload action other than None and capacity reloads turned on. For example,
         /// with EnableCapacityReloads true but ReloadAction None, this returns false. If either
         /// input changes, its setter raises this name.
         /// </summary>
         public Boolean CanEditCapacityReloadThreshold
         {
             get { return ReloadCapacityThresholdEnabled && EnableCapacityReloads; }
         }

        public Boolean MustMakeAllTripMinimums
        {
            get { return _mustMakeAllTripMinimums; }
            set
            {
                if (_mustMakeAllTripMinimums != value)
                {
                    _mustMakeAllTripMinimums = value;
                    OnPropertyChanged("MustMakeAllTripMinimums");
                }
            }
        }

        /// <summary>
        /// This flag and MaxRouteQuantitySize1 are separate. Prepare copies the flag as it is, but
        /// writes the size only when this flag is on and the size has a value.
        /// </summary>
        public Boolean UseMaxRouteQuantitySize1
        {
            get { return _useMaxRouteQuantitySize1; }
            set
            {
                if (_useMaxRouteQuantitySize1 != value)
                {
                    _useMaxRouteQuantitySize1 = value;
                    OnPropertyChanged("UseMaxRouteQuantitySize1");
                }
            }
        }

        public Boolean UseMaxRouteQuantitySize2
        {
            get { return _useMaxRouteQuantitySize2; }
            set
            {
                if (_useMaxRouteQuantitySize2 != value)
                {
                    _useMaxRouteQuantitySize2 = value;
                    OnPropertyChanged("UseMaxRouteQuantitySize2");
                }
            }
        }

        public Boolean UseMaxRouteQuantitySize3
        {
            get { return _useMaxRouteQuantitySize3; }
            set
            {
                if (_useMaxRouteQuantitySize3 != value)
                {
                    _useMaxRouteQuantitySize3 = value;
                    OnPropertyChanged("UseMaxRouteQuantitySize3");
                }
            }
        }
        public Double? MaxRouteQuantitySize1
        {
            get { return _maxRouteQuantitySize1; }
            set
            {
                if (_maxRouteQuantitySize1 != value)
                {
                    _maxRouteQuantitySize1 = value;
                    OnPropertyChanged("MaxRouteQuantitySize1");
                }
            }
        }
        public Double? MaxRouteQuantitySize2
        {
            get { return _maxRouteQuantitySize2; }
            set
            {
                if (_maxRouteQuantitySize2 != value)
                {
                    _maxRouteQuantitySize2 = value;
                    OnPropertyChanged("MaxRouteQuantitySize2");
                }
            }
        }
        public Double? MaxRouteQuantitySize3
        {
            get { return _maxRouteQuantitySize3; }
            set
            {
                if (_maxRouteQuantitySize3 != value)
                {
                    _maxRouteQuantitySize3 = value;
                    OnPropertyChanged("MaxRouteQuantitySize3");
                }
            }
        }
  
        /// <summary>
        /// Puts the business unit's alias for size 1 into the shared maximum-size caption. The
        /// label text is read again on each get and is not change-notified.
        /// </summary>
        public String MaxRouteSize1Label
        {
            get { return String.Format(ProjectResources.MaximumSizeCaption, BusinessUnitAliasTool.Size1); }
        }

        public String MaxRouteSize2Label
        {
            get { return String.Format(ProjectResources.MaximumSizeCaption, BusinessUnitAliasTool.Size2); }
        }

        public String MaxRouteSize3Label
        {
            get { return String.Format(ProjectResources.MaximumSizeCaption, BusinessUnitAliasTool.Size3); }
        }
        #endregion

        #region Current Items Accessors

        /// <summary>
        /// Rebuilds both depot lists from scratch. If item or its key list is null, no depot is
        /// assigned and every cached depot becomes unassigned. Example: keys [5, 9] where key 9
        /// finds no depot, and a cache holding depots 5 and 7, gives assigned [5] and unassigned
        /// [7].
        /// </summary>
        private void PopulateChildrenViewModel(ReloadOptions item)
        {
            // Both lists are cleared first, so depots from an earlier Populate call don't remain.
            DepotChildrenViewModel.UnassignedEntities.Clear();
            DepotChildrenViewModel.AssignedEntities.Clear();

            if (item != null && item.AvailableReloadDepotsEntityKeys != null)
            {
                var assignedDepots = new ObservableCollectionEx<Depot>();
                foreach (long key in item.AvailableReloadDepotsEntityKeys)
                {
                    // A key that finds no entity returns null and is skipped. A model with stale
                    // keys therefore loses those keys on the next Prepare.
                    Depot assignedDepot = EntityLookupTool.LookupEntityByKey<Depot>(key, false, false);
                    if (assignedDepot != null)
                        assignedDepots.Add(assignedDepot);
                }
                // Collected first and then added in a single AddRange call, not added one at a
                // time to AssignedEntities.
                DepotChildrenViewModel.AssignedEntities.AddRange(assignedDepots, true);
            }

            foreach (Depot depot in _depotCache.Cache)
            {
                // Contains compares with the Depot type's equality. A looked-up depot hides its
                // cached counterpart only when the two compare equal.
                if (!DepotChildrenViewModel.AssignedEntities.Contains(depot))
                {
                    DepotChildrenViewModel.UnassignedEntities.Add(depot);
                }
            }
        }

        /// <summary>
        /// Returns the keys in the order of the assigned list. An empty list gives an empty array,
        /// not null, even when the loaded model had a null key list.
        /// </summary>
        private long[] GetAssignedDepotKeys()
        {
            var keys = new long[DepotChildrenViewModel.AssignedEntities.Count];
            for (Int32 index = 0; index < DepotChildrenViewModel.AssignedEntities.Count; index++)
            {
                keys[index] = DepotChildrenViewModel.AssignedEntities[index].EntityKey;
            }

            return keys;
        }

        /// <summary>
        /// The depot lists are rebuilt even when item is null. In that case the scalar properties
        /// keep their previous values, and HasUnsavedChanges is still cleared. Each assignment goes
        /// through its setter, so bindings and derived flags are notified only for values that
        /// actually change.
        /// </summary>
        public void Populate(ReloadOptions item)
        {
            PopulateChildrenViewModel(item);

            if (item != null)
            {
                CapacityReloadThresholdPercent = item.CapacityReloadThresholdPercent;
                FixedReloadTime = item.FixedReloadTime;
                MaximumNumberOfReloads = item.MaximumNumberOfReloads;
                ReloadAction = item.ReloadAction;
                ReloadAfterLastStop = item.ReloadAfterLastStop;
                NonGeographicReloading = item.NonGeographicReloading;
                ConsiderDepotSkuRestrictions = item.ConsiderReloadDepotSkuRestrictions;
                ConsiderDepotSkuCosts = item.ConsiderReloadDepotSkuCosts;
                TripMaximumPaidTime = item.TripMaximumPaidTime;
                TripMinimumPaidTime = item.TripMinimumPaidTime;
                VariableReloadTime = item.VariableReloadTime;
                UseDepotServiceTimeForReloadTime = item.UseDepotServiceTimeForReloadTime;
                UseOriginAsReloadDepot = item.UseOriginAsReloadDepot;
                MustMakeAllTripMinimums = item.MustMeetAllTripMinimums;
                EnableRunTimeReloads = item.EnableRunTimeReloads;
                // The nullable model percent becomes a checkbox and a value pair. Example: a model
                // value of 25 sets the checkbox on and the value to 25, while null sets the
                // checkbox off and the value to null.
                if (item.TripMinimumPercentOfCapacity != null)
                {
                    UseMinimumPercentOfTripCapacity = true;
                    TripMinimumPercentOfCapacity = item.TripMinimumPercentOfCapacity.Value;
                }
                else
                {
                    UseMinimumPercentOfTripCapacity = false;
                    TripMinimumPercentOfCapacity = null;
                }
                EnableCapacityReloads = item.EnableCapacityReloads;
                CapacityReloadThresholdPercent = item.CapacityReloadThresholdPercent;
                // A size is copied only when the model's flag for it is set; otherwise the size
                // shows as null. Example: UseMaxRouteQuantitySize2 false with Size2 = 40 in the
                // model gives MaxRouteQuantitySize2 null and its flag off. The sizes are assigned
                // before the flags.
                if (item.MaxRouteQuantity != null)
                {
                    if (item.UseMaxRouteQuantitySize1)
                    {
                        MaxRouteQuantitySize1 = item.MaxRouteQuantity.Size1;
                    }
                    else
                    {
                        MaxRouteQuantitySize1 = null;
                    }
                    if (item.UseMaxRouteQuantitySize2)
                    {
                        MaxRouteQuantitySize2 = item.MaxRouteQuantity.Size2;
                    }
                    else
                    {
                        MaxRouteQuantitySize2 = null;
                    }
                    if (item.UseMaxRouteQuantitySize3)
                    {
                        MaxRouteQuantitySize3 = item.MaxRouteQuantity.Size3;
                    }
                    else
                    {
                        MaxRouteQuantitySize3 = null;
                    }
                    UseMaxRouteQuantitySize1 = item.UseMaxRouteQuantitySize1;
                    UseMaxRouteQuantitySize2 = item.UseMaxRouteQuantitySize2;
                    UseMaxRouteQuantitySize3 = item.UseMaxRouteQuantitySize3;

                }
                else
                {
                    // When the model has no max route quantity, all three limits are cleared and
                    // turned off.
                    MaxRouteQuantitySize1 = null;
                    MaxRouteQuantitySize2 = null;
                    MaxRouteQuantitySize3 = null;
                    UseMaxRouteQuantitySize1 = false;
                    UseMaxRouteQuantitySize2 = false;
                    UseMaxRouteQuantitySize3 = false;
                }
            }

            // Cleared only after every assignment above, so the loaded values become the starting
            // point for change tracking.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies every edited value into item. item is used directly, so it must not be null. The
        /// depot key list is replaced with the current assigned list.
        /// </summary>
        public void Prepare(ReloadOptions item)
        {
            item.AvailableReloadDepotsEntityKeys = GetAssignedDepotKeys();
            item.CapacityReloadThresholdPercent = CapacityReloadThresholdPercent;
            item.FixedReloadTime = FixedReloadTime;
            item.MaximumNumberOfReloads = MaximumNumberOfReloads;
            item.ReloadAction = ReloadAction;
            item.ReloadAfterLastStop = ReloadAfterLastStop;
            item.NonGeographicReloading = NonGeographicReloading;
            item.ConsiderReloadDepotSkuRestrictions = ConsiderDepotSkuRestrictions;
            item.ConsiderReloadDepotSkuCosts = ConsiderDepotSkuCosts;
            item.TripMaximumPaidTime = TripMaximumPaidTime;
            item.TripMinimumPaidTime = TripMinimumPaidTime;
            item.VariableReloadTime = VariableReloadTime;
            item.UseDepotServiceTimeForReloadTime = UseDepotServiceTimeForReloadTime;
            item.UseOriginAsReloadDepot = UseOriginAsReloadDepot;
            item.MustMeetAllTripMinimums = MustMakeAllTripMinimums;
            item.EnableRunTimeReloads = EnableRunTimeReloads;

            // The checkbox decides whether a minimum percent is stored. Checked with no value
            // stores 0, checked with 30 stores 30, and unchecked stores null whatever value is
            // entered.
            if (UseMinimumPercentOfTripCapacity)
            {
                if (TripMinimumPercentOfCapacity == null)
                {
                    item.TripMinimumPercentOfCapacity = 0;
                }
                else
                {
                    item.TripMinimumPercentOfCapacity = TripMinimumPercentOfCapacity;
                }
            }
            else
            {
                item.TripMinimumPercentOfCapacity = null;
            }
            item.EnableCapacityReloads = EnableCapacityReloads;
            item.CapacityReloadThresholdPercent = CapacityReloadThresholdPercent;
            // Creates the quantity holder when the model has none, so the size assignments below
            // have an object to write into.
            if (item.MaxRouteQuantity == null)
            {
                item.MaxRouteQuantity = new Quantities();
            }
            // The flag is always copied. The size is written only when the flag is on and a value
            // is entered. Otherwise the model's existing Size1 stays as it was; for example, flag
            // off and a stored Size1 of 30 keeps 30.
            item.UseMaxRouteQuantitySize1 = UseMaxRouteQuantitySize1;
            if (UseMaxRouteQuantitySize1 && MaxRouteQuantitySize1.HasValue)
            {
                item.MaxRouteQuantity.Size1 = MaxRouteQuantitySize1.Value;
            }
            item.UseMaxRouteQuantitySize2 = UseMaxRouteQuantitySize2;
            if (UseMaxRouteQuantitySize2 && MaxRouteQuantitySize2.HasValue)
            {
                item.MaxRouteQuantity.Size2 = MaxRouteQuantitySize2.Value;
            }
            item.UseMaxRouteQuantitySize3 = UseMaxRouteQuantitySize3;
            if (UseMaxRouteQuantitySize3 && MaxRouteQuantitySize3.HasValue)
            {
                item.MaxRouteQuantity.Size3 = MaxRouteQuantitySize3.Value;
            }
            // Cleared after writing back, so the values just written count as saved.
            HasUnsavedChanges = false;
        }

        #endregion

        #region BaseViewModel Overrides

        /// <summary>
        /// Runs the validators in a fixed order and returns the first failing result, so the user
        /// sees one error at a time. Each check uses the current UI culture. Values are checked
        /// whatever their enabling flags are set to, so a size left null because its flag is off is
        /// still passed to its validator.
        /// </summary>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            var result = ReloadOptions.CapacityReloadThresholdPercentValidator.Validate(
                CapacityReloadThresholdPercent, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            // MaximumNumberOfReloads is nullable and is passed as it is, including null.
            result = ReloadOptions.MaximumNumberOfReloadsValidator.Validate(MaximumNumberOfReloads, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            result = ReloadOptions.FixedReloadTimeValidator.Validate(FixedReloadTime, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            result = ReloadOptions.TripMaximumPaidTimeValidator.Validate(TripMaximumPaidTime, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            // Both TripMinimumPaidTime and TripMinimumPercentOfCapacity, checked just after it,
            // may be null here.
            result = ReloadOptions.TripMinimumPaidTimeValidator.Validate(TripMinimumPaidTime, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            result = ReloadOptions.TripMinimumPercentOfCapacityValidator.Validate(TripMinimumPercentOfCapacity, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            result = ReloadOptions.VariableReloadTimeValidator.Validate(VariableReloadTime, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            // The three size limits are checked with validators from PassAttributes, not from
            // ReloadOptions.
            result = PassAttributes.CommonAttributesReloadOptionsMaxRouteQuantitySize1Validator.Validate(
                MaxRouteQuantitySize1, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesReloadOptionsMaxRouteQuantitySize2Validator.Validate(
                MaxRouteQuantitySize2, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesReloadOptionsMaxRouteQuantitySize3Validator.Validate(
                MaxRouteQuantitySize3, CultureInfo.CurrentUICulture);

            if (result.IsValid == false)
            {
                return result;
            }
            // Reached only when all ten checks above pass. It then defers to the base view model's
            // validation.
            return base.Validate();
        }

        #endregion
    }
}
