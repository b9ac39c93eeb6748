/*
 * Holds the user's editable choices for how stops and markers are drawn on a map, and offers the
 * label and colour options that fit the current map view and the modules the user has bought.
 * Callers set ViewType and MapRouteSettings, then call Populate. Populate builds the option lists,
 * copies each value from MapRouteSettings into the properties and sets which check boxes are
 * visible. While the view is open, edits change only this object's fields. Save copies the fields
 * back into the same MapRouteSettings instance, so both Populate and Save depend on it not being
 * null.
 */
using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    using Resources = Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources.MapOptionsEditView;
    /// <summary>
    /// Each setting property raises PropertyChanged only when its value really changes. A repeated
    /// Populate with unchanged settings therefore raises no notifications for those properties.
    /// </summary>
    public class RouteMarkersMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        /// <summary>
        /// The value is read from UserPermissions every time the getter runs and raises no change
        /// notification. If the purchased modules change while the view is open, the header only
        /// updates when a binding reads it again.
        /// </summary>
        public string RouteMarkersHeader
        {
            get
            {
                if (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TerritoryManagement))
                {
                    return Resources.RouteMarkers;
                }
                return Resources.Markers;
            }
        }

        /// <summary>
        /// The list is replaced, not cleared, on each Populate. Its setter raises no
        /// PropertyChanged, so a view that bound before Populate is not told about the new list.
        /// </summary>
        public List<string> StopLabelMethods { get; private set; }

        private LabelStopsBy _labelStopsBy;

        [MapOptionsSetting]
        public LabelStopsBy LabelStopsBy
        {
            get { return _labelStopsBy; }
            set
            {
                // The equality check stops PropertyChanged from firing when a value is set to what
                // it already holds. The same pattern repeats in each setting property below.
                if (_labelStopsBy != value)
                {
                    _labelStopsBy = value;
                    OnPropertyChanged("LabelStopsBy");
                }
            }
        }

        private ColorStopsBy _colorStopsBy;

        [MapOptionsSetting]
        public ColorStopsBy ColorStopsBy
        {
            get { return _colorStopsBy; }
            set
            {
                if (_colorStopsBy != value)
                {
                    _colorStopsBy = value;
                    OnPropertyChanged("ColorStopsBy");
                }
            }
        }

        /// <summary>
        /// This field backs ShowUnassigneds, which is declared further down next to the other
        /// unassigned flags.
        /// </summary>
        private bool _showUnassigneds;
        private bool _showUnassignedsinRoutePlanning;

        [MapOptionsSetting]
        public bool ShowUnassignedsinRoutePlanning
        {
            get { return _showUnassignedsinRoutePlanning; }
            set
            {
                if (_showUnassignedsinRoutePlanning != value)
                {
                    _showUnassignedsinRoutePlanning = value;
                    OnPropertyChanged("ShowUnassignedsinRoutePlanning");
                }
            }
        }

        private bool _showRouteDepots;

        [MapOptionsSetting]
        public bool ShowDepots
        {
            get { return _showRouteDepots; }
            set
            {
                if (_showRouteDepots != value)
                {
                    _showRouteDepots = value;
                    OnPropertyChanged("ShowDepots");
                }
            }
        }

        private bool _showUnassignedsinRouting;

        [MapOptionsSetting]
        public bool ShowUnassignedsinRouting
        {
            get { return _showUnassignedsinRouting; }
            set
            {
                if (_showUnassignedsinRouting != value)
                {
                    _showUnassignedsinRouting = value;
                    OnPropertyChanged("ShowUnassignedsinRouting");
                }
            }
        }

        private bool _showUnassignedsinStrategicPlanning;

        [MapOptionsSetting]
        public bool ShowUnassignedsinStrategicPlanning
        {
            get { return _showUnassignedsinStrategicPlanning; }
            set
            {
                if (_showUnassignedsinStrategicPlanning != value)
                {
                    _showUnassignedsinStrategicPlanning = value;
                    OnPropertyChanged("ShowUnassignedsinStrategicPlanning");
                }
            }
        }

        [MapOptionsSetting]
        public bool ShowUnassigneds
        {
            get { return _showUnassigneds; }
            set
            {
                if (_showUnassigneds != value)
                {
                    _showUnassigneds = value;
                    OnPropertyChanged("ShowUnassigneds");
                }
            }
        }

        private bool _showRouteExceptions;

        [MapOptionsSetting]
        public bool ShowRouteExceptions
        {
            get { return _showRouteExceptions; }
            set
            {
                if (_showRouteExceptions != value)
                {
                    _showRouteExceptions = value;
                    OnPropertyChanged("ShowRouteExceptions");
                }
            }
        }

        private bool _showEquipment;

        [MapOptionsSetting]
        public bool ShowEquipment
        {
            get { return _showEquipment; }
            set
            {
                if (_showEquipment != value)
                {
                    _showEquipment = value;
                    OnPropertyChanged("ShowEquipment");
                }
            }
        }

        private bool _showServiceLocationsInTemplates;

        [MapOptionsSetting]
        public bool ShowServiceLocationsInTemplates
        {
            get { return _showServiceLocationsInTemplates; }
            set
            {
                if (_showServiceLocationsInTemplates != value)
                {
                    _showServiceLocationsInTemplates = value;
                    OnPropertyChanged("ShowServiceLocationsInTemplates");
                }
            }
        }

        public MapOptionsViewType ViewType { get; set; }
        public MapRouteSettings MapRouteSettings { get; set; }
        public List<string> StopColorMethods { get; private set; }

        public bool RequiresLogout { get; }

        private Visibility _unassignedsInRoutingCheckBoxVisibility;
        public Visibility UnassignedsInRoutingCheckBoxVisibility
        {
            get { return _unassignedsInRoutingCheckBoxVisibility; }
            // Unlike the setting properties, the visibility setters do not compare old and new
            // values. Every assignment raises PropertyChanged, including each call to
            // SetControlVisibility.
            set
            {
                _unassignedsInRoutingCheckBoxVisibility = value;
                OnPropertyChanged("UnassignedsInRoutingCheckBoxVisibility");
            }
        }

        private Visibility _unassignedsInStrategicPlanningCheckBoxVisibility;
        private Visibility _unassignedsInRoutePlanningCheckBoxVisibility;
        public Visibility UnassignedsInRoutePlanningCheckBoxVisibility
        {
            get { return _unassignedsInRoutePlanningCheckBoxVisibility; }
            set
            {
                _unassignedsInRoutePlanningCheckBoxVisibility = value;
                OnPropertyChanged("UnassignedsInRoutePlanningCheckBoxVisibility");
            }
        }

        private Visibility _showRouteExceptionsCheckBoxVisibility;
        public Visibility ShowRouteExceptionsCheckBoxVisibility
        {
            get { return _showRouteExceptionsCheckBoxVisibility; }
            set
            {
                _showRouteExceptionsCheckBoxVisibility = value;
                OnPropertyChanged("ShowRouteExceptionsCheckBoxVisibility");
            }
        }
        public Visibility UnassignedsInStrategicPlanningCheckBoxVisibility
        {
            get { return _unassignedsInStrategicPlanningCheckBoxVisibility; }
            set
            {
                _unassignedsInStrategicPlanningCheckBoxVisibility = value;
                OnPropertyChanged("UnassignedsInStrategicPlanningCheckBoxVisibility");
            }
        }

        private Visibility _showEquipmentCheckBoxVisibility;

        public Visibility ShowEquipmentCheckBoxVisibility
        {
            get { return _showEquipmentCheckBoxVisibility; }
            set
            {
                _showEquipmentCheckBoxVisibility = value;
                OnPropertyChanged("ShowEquipmentCheckBoxVisibility");
            }
        }

        private Visibility _showServiceLocationsInTemplatesCheckBoxVisibility;

        public Visibility ShowServiceLocationsInTemplatesCheckBoxVisibility
        {
            get { return _showServiceLocationsInTemplatesCheckBoxVisibility; }
            set
            {
                _showServiceLocationsInTemplatesCheckBoxVisibility = value;
                OnPropertyChanged("ShowServiceLocationsInTemplatesCheckBoxVisibility");
            }
        }

        /// <summary>
        /// ViewType and MapRouteSettings must already be set. A null MapRouteSettings throws at its
        /// first read, after the label list has already been built.
        /// </summary>
        public void Populate()
        {
            // The first three entries are always present, and later entries are only appended
            // after them. A route template view for a user without territory management ends with
            // these three. Any other view gets a fourth entry.
            StopLabelMethods = new List<string>
           {
               Resources.MapOptionStopNumber,
               Resources.MapOptionLocationId,
               Resources.MapOptionRouteId
           };

            if (ViewType != MapOptionsViewType.RouteTemplate)
            {
                StopLabelMethods.Add(Resources.MapOptionStopNumberWithSelector);
            }

            // HasFlag on the combined TempStopsAndTemplateStops value is true when every bit of
            // ViewType is part of that combination. That excludes those view types, and also a
            // ViewType of zero, since HasFlag with a zero argument always returns true. With
            // territory management, a non-template view that is outside the combination gets 3 + 1
            // + 10 = 14 entries.
            if (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TerritoryManagement)
                && !MapOptionsViewType.TempStopsAndTemplateStops.HasFlag(ViewType))
            {
                StopLabelMethods.Add(Resources.MapOptionTerritoryId);
                StopLabelMethods.Add(Resources.MapOptionDay);
                StopLabelMethods.Add(Resources.MapOptionDayWeek);
                StopLabelMethods.Add(Resources.MapOptionLocationCategoryId);
                StopLabelMethods.Add(Resources.MapOptionOrderClass);
                StopLabelMethods.Add(Resources.MapOptionOrigin);
                StopLabelMethods.Add(Resources.MapOptionOriginDestination);
                StopLabelMethods.Add(Resources.MapOptionServicePattern);
                StopLabelMethods.Add(Resources.MapOptionServicePatternSet);
                StopLabelMethods.Add(Resources.MapOptionWeek);
            }

            // Both enum values are copied between building the two lists. Their setters only raise
            // change notifications, so where this happens does not affect what the lists contain.
            LabelStopsBy = MapRouteSettings.LabelStopsBy;
            ColorStopsBy = MapRouteSettings.ColorStopsBy;

            // Three base colour methods. Order urgency is added for every view except route
            // templates, and the territory-managed block adds two or four more. A non-template
            // view outside the temp and template stop group, other than PlanningBoardTemplates,
            // reaches 3 + 1 + 4 = 8 entries.
            StopColorMethods = new List<string>
            {
                Resources.MapOptionRouteColor,
                Resources.MapOptionDayOfWeek,
                Resources.MapOptionServiceLocationCategory
            };

            if (ViewType != MapOptionsViewType.RouteTemplate)
            {
                StopColorMethods.Add(Resources.MapOptionOrderUrgency);
            }

            if (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TerritoryManagement)
               && !MapOptionsViewType.TempStopsAndTemplateStops.HasFlag(ViewType))
            {
                StopColorMethods.Add(Resources.MapOptionServicePatternSetColor);
                StopColorMethods.Add(Resources.MapOptionOriginColor);
                // PlanningBoardTemplates still gets the service pattern set and origin colours,
                // but not the territory and week colours.
                if (ViewType != MapOptionsViewType.PlanningBoardTemplates)
                {
                    StopColorMethods.Add(Resources.MapOptionTerritoryColor);
                    StopColorMethods.Add(Resources.MapOptionWeekColor);
                }
            }

            // Each flag goes through its property setter, so the view is only notified for values
            // that differ from what this instance already holds.
            ShowUnassigneds = MapRouteSettings.ShowUnassigneds;
            ShowUnassignedsinRoutePlanning = MapRouteSettings.ShowUnassignedsinRoutePlanning;
            ShowUnassignedsinRouting = MapRouteSettings.ShowUnassignedsinRouting;
            ShowUnassignedsinStrategicPlanning = MapRouteSettings.ShowUnassignedsinStrategicPlanning;
            ShowDepots = MapRouteSettings.ShowDepots;
            ShowServiceLocationsInTemplates = MapRouteSettings.ShowServiceLocationsInTemplates;

            // Without dispatch, ShowEquipment and ShowRouteExceptions keep whatever values this
            // instance already had (false on a new instance). Save still writes those values back
            // to MapRouteSettings.
            if (UserPermissions.HasDispatch)
            {
                ShowEquipment = MapRouteSettings.ShowEquipment;
                ShowRouteExceptions = MapRouteSettings.ShowRouteExceptions;
            }

            ShowServiceLocationsInTemplates = MapRouteSettings.ShowServiceLocationsInTemplates;

            // This runs last, so visibility is decided from the ViewType that was used to build
            // the lists.
            SetControlVisibility();
        }
        /// <summary>
        /// The decision depends only on ViewType, not on permissions. A hidden check box keeps its
        /// property value, and Save still writes it.
        /// </summary>
        private void SetControlVisibility()
        {
            // For PlanningBoardUnassigneds, HasFlag makes the route planning check box visible for
            // any ViewType whose bits all fall within that value. The routing, strategic planning,
            // route exception and template check boxes each need an exact match.
            UnassignedsInRoutePlanningCheckBoxVisibility = MapOptionsViewType.PlanningBoardUnassigneds.HasFlag(ViewType) ? Visibility.Visible : Visibility.Collapsed;
            UnassignedsInRoutingCheckBoxVisibility = ViewType == MapOptionsViewType.PlanningBoardTemplates ? Visibility.Visible : Visibility.Collapsed;
            UnassignedsInStrategicPlanningCheckBoxVisibility = ViewType == MapOptionsViewType.StrategicPlanning ? Visibility.Visible : Visibility.Collapsed;
            // This test is inverted compared with the others: equipment is collapsed for the view
            // types within RoutingWithFullStops and visible for every other view type.
            ShowEquipmentCheckBoxVisibility = MapOptionsViewType.RoutingWithFullStops.HasFlag(ViewType) ? Visibility.Collapsed : Visibility.Visible;
            ShowRouteExceptionsCheckBoxVisibility = ViewType == MapOptionsViewType.PlanningBoardTemplates ? Visibility.Visible : Visibility.Collapsed;
            ShowServiceLocationsInTemplatesCheckBoxVisibility = ViewType == MapOptionsViewType.RouteTemplate ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Save writes the backing fields directly, so no change notifications are raised. It
        /// covers every [MapOptionsSetting] property, whether or not its check box was visible.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.ColorStopsBy = _colorStopsBy;
            MapRouteSettings.LabelStopsBy = _labelStopsBy;
            MapRouteSettings.ShowUnassigneds = _showUnassigneds;
            MapRouteSettings.ShowUnassignedsinRoutePlanning = _showUnassignedsinRoutePlanning;
            MapRouteSettings.ShowUnassignedsinRouting = _showUnassignedsinRouting;
            MapRouteSettings.ShowUnassignedsinStrategicPlanning = _showUnassignedsinStrategicPlanning;
            MapRouteSettings.ShowDepots = _showRouteDepots;
            MapRouteSettings.ShowEquipment = _showEquipment;
            MapRouteSettings.ShowRouteExceptions = _showRouteExceptions;
            MapRouteSettings.ShowServiceLocationsInTemplates = _showServiceLocationsInTemplates;
        }
    }
}
