using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Models;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Spatial = Fenrario.Base.Spatial;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;
using ProjectResources = Fenrario.Apex.Client.WPF.Modules.Mapping.Resources.ProjectResources;
using MapEditViewResources = Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Resources.MapEditView;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    /// Map Editing View Model.
    /// </summary>
    public class MapEditViewModel : MapViewModel
    {
        private readonly IMapService _mapService;
        private readonly IMapTileRefreshService _mapTileRefreshService;
        private readonly IUserMessageService _userMessageService;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private MapEditMode _mapEditMode;
        private bool _limitPolygonsPathsToViewport;
        private bool _showNodes;
        private bool _showTollNodes;
        private MapLine _addStreetLine;
        private string _userPromptMessage;
        private bool _isTollMenuOption;

        public MapEditViewModel(IMapService mapService, IUserMessageService userMessageService, IUnityContainer container,
            IMapTileRefreshService mapTileRefreshService, ICustomLogger logger)
        {
            UpdateTitle(ProjectResources.MapEditorTitle);

            _container = container;
            _mapTileRefreshService = mapTileRefreshService;
            _userMessageService = userMessageService;
            _mapService = mapService;
            _logger = logger;

            NetworkNodes = new ObservableCollectionEx<MapNode>();
            NetworkArcs = new ObservableCollectionEx<NetworkArc>();
            EndpointNodes = new ObservableCollectionEx<Coordinate>();
            RushHourItems = new ObservableCollectionEx<object>();
            RestrictedItems = new ObservableCollectionEx<object>();

            // Any change to either source collection rebuilds RushHourItems and RestrictedItems.
            NetworkRestrictedPaths.CollectionChanged += PathsPolygons_CollectionChanged;
            NetworkTravelPolygons.CollectionChanged += PathsPolygons_CollectionChanged;

            ShowRestrictedAreasPaths = false;
            ShowRushHourAreasPaths = false;
            ShowRestrictedStreets = false;
            ShowPOIs = false;
            RestrictedStreetsEnabled = false;
            // The setter also calls RefreshPathsAndPolygons, which returns at once here because
            // EditMode is still the default.
            LimitPolygonsPathsToViewport = true;

            ShowHideRushHourCommand = new DelegateCommandEx(ShowHideRushHourExecute, false);
            ShowHideRestrictedCommand = new DelegateCommandEx(ShowHideRestrictedExecute, false);

            NewRushHourPolygonCommand = new DelegateCommandEx(NewRushHourPolygonExecute, NewRushHourPolygonCanExecute, false);
            NewRushHourPathCommand = new DelegateCommandEx(NewRushHourPathExecute, NewRushHourPathCanExecute, false);
            EditRushHourPathPolygonCommand = new DelegateCommandEx(EditRushHourPathPolygonExecute, EditRushHourPathPolygonCanExecute, false);
            DeleteRushHourPathPolygonCommand = new DelegateCommandEx(DeleteRushHourPathPolygonExecute, DeleteRushHourPathPolygonCanExecute, true);

            NewRestrictedPolygonCommand = new DelegateCommandEx(NewRestrictedPolygonExecute, NewRestrictedPolygonCanExecute, false);
            NewRestrictedPathCommand = new DelegateCommandEx(NewRestrictedPathExecute, NewRestrictedPathCanExecute, false);
            EditRestrictedPathPolygonCommand = new DelegateCommandEx(EditRestrictedPathPolygonExecute, EditRestrictedPathPolygonCanExecute, false);
            DeleteRestrictedPathPolygonCommand = new DelegateCommandEx(DeleteRestrictedPathPolygonExecute, DeleteRestrictedPathPolygonCanExecute, true);

            EditTravelModelCommand = new DelegateCommandEx(EditTravelModelExecute, false);

            SelectedItemsChanged += SelectedItemsChangedHandler;
            CurrentViewportChanged += CurrentViewportChangedHandler;
        }

        #region Map Service Methods

        /// <summary>
        /// Retrieves the network arcs by address.
        /// </summary>
        /// <param name="addressCriteria">The address criteria.</param>
        /// <param name="maxResults">The maximum results.</param>
        /// <param name="limitToMapView">If set to true, limits to map view.</param>
        public void QueryByAddress(AddressCriteria addressCriteria, int maxResults, bool limitToMapView)
        {
            var arcs = _mapService.RetrieveArcsByAddress(addressCriteria, new Viewport(CurrentViewport), maxResults, limitToMapView);

            UpdateNetworkArcsFromSearchResults(arcs);
        }

        /// <summary>
        /// Retrieves the network arcs by location.
        /// </summary>
        /// <param name="spatialCriteria">The spatial criteria.</param>
        /// <param name="appendResults">If set to true, appends to the current results.</param>
        public void QueryByLocation(SpatialCriteria spatialCriteria, bool appendResults)
        {
            var arcs = _mapService.RetrieveArcsByLocation(spatialCriteria, 0);

            UpdateNetworkArcsFromSearchResults(arcs, appendResults);
        }

        /// <summary>
        /// Retrieves the network nodes in view.
        /// </summary>
        /// <param name="isTollNodesMenuOption">if set to <c>true</c> [show toll nodes].</param>
        public void RetrieveNodes(bool isTollNodesMenuOption)
        {
            // Zoom and viewport are captured before the background work, so the query uses the
            // values at call time even if the map moves meanwhile.
            var currentZoomLevel = CurrentZoomLevel;
            var currentViewPort = new Viewport(CurrentViewport);

            IsTollMenuOption = isTollNodesMenuOption;
            _mapTileRefreshService.RefreshTiles();
            ThreadHelper.RunInBackground(() =>
            {
                var nodes = _mapService.RetrieveNodes(currentViewPort, currentZoomLevel,
                    MapNodeTypeFlags.Impasse | MapNodeTypeFlags.Intersection, false);
                var listOfTollNodes = new List<MapNode>();

                //If Show Toll Nodes is being used, filter list to show only nodes that have toll margin
                foreach (var mapNode in nodes)
                {
                    // Impasse nodes are always skipped here, so the filtered list holds
                    // intersections only. It replaces nodes only in toll mode; otherwise the full
                    // result, impasses included, is shown. The cast relies on the flags returning
                    // only impasse and intersection nodes.
                    if (mapNode is ImpasseNode)
                        continue;
                    if (mapNode is ImpasseNode == false && (mapNode as IntersectionNode).HasTolls == false &&
                        isTollNodesMenuOption)
                        continue;
                    listOfTollNodes.Add(mapNode);
                }
                if (isTollNodesMenuOption)
                    nodes = listOfTollNodes;                
                // NetworkNodes is bound to the view, so it is replaced on the UI thread: clear,
                // then add.
                ThreadHelper.RunOnUI(() =>
                {
                    NetworkNodes.Clear();
                    NetworkNodes.AddRange(nodes);
                });
            }, false);
        }

        /// <summary>
        /// Adds the impasse.
        /// </summary>
        /// <param name="searchPt">The search pt.</param>
        public void AddImpasse(Coordinate searchPt)
        {
            // The impasse is snapped to the nearest street arc, not placed at the raw click point.
            var streetArc = _mapService.RetrieveClosestVisualArc(new Viewport(CurrentViewport), searchPt);
            // A viewport centred on the click point, reused after the add to re-query nodes around
            // it.
            var spatialVp = new Spatial.Viewport(new Spatial.Coordinate(searchPt.Longitude, searchPt.Latitude), 0.1);

            _mapTileRefreshService.RefreshTiles();

            if (streetArc != null)
            {
                // Snapping to the closest point on the arc's path puts the new impasse on the
                // street line.
                var snapPt = streetArc.GetSpatialPointPath().Closest(new Spatial.Coordinate(searchPt.Longitude, searchPt.Latitude));

                var imp = new ImpasseNode { Point = new Coordinate(snapPt) };
                if (_mapService.AddImpasse(imp))
                {
                    ThreadHelper.RunOnUIAndWait(() =>
                    {
                        //refresh tile to ensure clean state
                        _ = _mapService.RetrieveNodes(new Viewport(spatialVp), CurrentZoomLevel, MapNodeTypeFlags.Intersection, true);
                    });
                    _mapTileRefreshService.RefreshTiles();

                    // The node overlay is reloaded only if it is shown, and it keeps the current
                    // toll filter.
                    if (ShowNodes)
                    {
                        RetrieveNodes(ShowTollNodes);
                    }
                }
                else
                {
                    _userMessageService.ShowErrorMessage(ProjectResources.ImpasseActionError, MapEditViewResources.AddImpasseMenuCaption);
                }
            }
            else
            {
                _userMessageService.ShowErrorMessage(ProjectResources.AddImpasseStreetNotFound, MapEditViewResources.AddImpasseMenuCaption);
            }
        }

        /// <summary>
        /// Removes the impasse.
        /// </summary>
        /// <param name="searchPt">The search pt.</param>
        public void RemoveImpasse(Coordinate searchPt)
        {
            var spatialVp = new Spatial.Viewport(new Spatial.Coordinate(searchPt.Longitude, searchPt.Latitude), 0.1);

            //Get the impasse
            var foundNodes = _mapService.RetrieveNodes(new Viewport(spatialVp), CurrentZoomLevel, MapNodeTypeFlags.Impasse, true);
            _mapTileRefreshService.RefreshTiles();

            // A null or empty result means nothing was found near the click, and no question is
            // asked.
            if (foundNodes != null && foundNodes.Count > 0)
            {
                // The cast relies on the Impasse flag returning only ImpasseNode instances.
                var imp = (ImpasseNode)foundNodes[0];

                // With several hits, the node nearest the viewport centre wins. Only strictly
                // closer nodes replace the current pick, so on a tie the earlier node stays.
                if (foundNodes.Count > 1)
                {
                    var distOfSnapPt = spatialVp.Center().DistanceTo(new Spatial.Coordinate(imp.Point.Longitude, imp.Point.Latitude));

                    foreach (var n in foundNodes)
                    {
                        var dist = spatialVp.Center().DistanceTo(new Spatial.Coordinate(n.Point.Longitude, n.Point.Latitude));

                        if (dist < distOfSnapPt)
                        {
                            imp = (ImpasseNode)n;
                            distOfSnapPt = dist;
                        }
                    }
                }

                string streetString = string.Empty;
                // The street name in the confirmation comes from the first attached arc. An
                // impasse with no arcs gets the unknown-street text.
                if (imp.AttachedArcs != null && imp.AttachedArcs.Length > 0)
                {
                    streetString = imp.AttachedArcs[0].MapDescription;
                }
                else
                {
                    streetString = ProjectResources.RemoveImpasseUnknownStreet;
                }

                var messageResult = _userMessageService.AskQuestion(string.Format(ProjectResources.RemoveImpasseConfirmation, streetString), MapEditViewResources.RemoveImpasseMenuCaption, MessageBoxButton.YesNo);
                // Only an explicit No cancels the removal.
                if (messageResult == MessageBoxResult.No)
                    return;

                if (_mapService.RemoveImpasse(imp))
                {
                    ThreadHelper.RunOnUIAndWait(() =>
                    {
                        //refresh tile to ensure clean state
                        _ = _mapService.RetrieveNodes(new Viewport(spatialVp), CurrentZoomLevel, MapNodeTypeFlags.Intersection, true);
                    });
                    _mapTileRefreshService.RefreshTiles();

                    if (ShowNodes)
                    {
                        RetrieveNodes(ShowTollNodes);
                    }
                }
                else
                {
                    _userMessageService.ShowErrorMessage(ProjectResources.ImpasseActionError, MapEditViewResources.RemoveImpasseMenuCaption);
                }
            }
            else
            {
                _userMessageService.ShowErrorMessage(ProjectResources.ImpasseNotFound, MapEditViewResources.RemoveImpasseMenuCaption);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the network arc context menu item
        /// </summary>
        /// <returns>MenuItems for network arc context menus</returns>
        public List<IContextMenuItem> GetNetworkArcContextMenuItems()
        {
            var menuItems = new List<IContextMenuItem>();

            //Fit Extent To Selected Arcs
            var fitToSelection = new ContextMenuItem("FitSelectedArcs", ProjectResources.FitExtentToItems, ProjectResources.FitExtentToItems,
                FitSelectedArcsExecute, ArcsMenuItemCanExecute, _logger);
            menuItems.Add(fitToSelection);

            //Edit Attributes
            var editAttributes = new ContextMenuItem("EditAttributes", ProjectResources.EditAttributes,
                ProjectResources.EditAttributes, EditAttributes, ArcsMenuItemCanExecute, _logger, false, PurchasableFeaturesEx.RegionalMap);
            menuItems.Add(editAttributes);

            //Replace Attributes
            editAttributes.StartsNewGroup = true;
            var replaceAttributes = new ContextMenuItem("EditAllAttributes", ProjectResources.ReplaceAttributes,
                ProjectResources.ReplaceAttributes, ReplaceAttributesExecute, ReplaceAttributesCanExecute, _logger, false, PurchasableFeaturesEx.RegionalMap);
            menuItems.Add(replaceAttributes);

            //Disable/Enable Arcs
            if (SelectedArcs.All(s => s.IsEnabled.HasValue && s.IsEnabled.Value))
            {
                var disableArcs = new ContextMenuItem("DisableArcs", ProjectResources.DisableStreetCaption,
                    ProjectResources.DisableStreetCaption, DisableArcsExecute, ArcsMenuItemCanExecute, _logger, false);
                menuItems.Add(disableArcs);
            }
            else
            {
                var enableArcs = new ContextMenuItem("EnableArcs", ProjectResources.EnableStreetCaption,
                    ProjectResources.EnableStreetCaption, EnableArcsExecute, ArcsMenuItemCanExecute, _logger, false);
                menuItems.Add(enableArcs);
            }

            //Disable/Enable Commercial Road Dialog
            if (SelectedArcs.All(s => s.TravelRules.Any(r =>
                    r.VehicleConstraints.Any() && r.VehicleConstraints[0].Type == NetworkVehicleConstraintType.Commercial)))
            {
                var disableComm = new ContextMenuItem("DisableCommercialRestrictions", ProjectResources.DisableCommercialRoadRestrictionCaption,
                    ProjectResources.DisableCommercialRoadRestrictionCaption, DisableCommercialRestrictionExecute, ArcsMenuItemCanExecute, _logger, false);
                menuItems.Add(disableComm);
            }
            else
            {
                var enableComm = new ContextMenuItem("EnableCommercialRestrictions", ProjectResources.EnableCommercialRoadRestrictionCaption,
                    ProjectResources.EnableCommercialRoadRestrictionCaption, EnableCommercialRestrictionExecute, ArcsMenuItemCanExecute, _logger, false);
                menuItems.Add(enableComm);
            }

            //Remove Selected Arcs
            var removeSelected = new ContextMenuItem("RemoveSelectedArcs", ProjectResources.RemoveFromListCaption,
                ProjectResources.RemoveFromListTooltip, RemoveSelectedArcsExecute, ArcsMenuItemCanExecute, _logger);
            menuItems.Add(removeSelected);

            return menuItems;
        }

        /// <summary>
        /// Edits to attributes
        /// </summary>
        public void EditAttributes()
        {
            if (SelectedArcs.Any())
            {
                var arcs = SelectedArcs.ToList();
                // The first selected arc is the one opened for editing; the full selection is
                // passed along with it.
                DisplaySingleStreetEditor(arcs.First(), arcs, null);
            }
        }

        /// <summary>
        /// Edits the street
        /// w/ option to explicility supply Endpoint Nodes
        ///   used when creating new arcs at endpoints
        ///   (avoids a network service call)
        /// </summary>
        /// <param name="networkArcToEdit">The network arc to edit.</param>
        /// <param name="networkArcsToEdit">default selected arc(s).</param>
        /// <param name="arcEndpointNodes">The arc endpoint nodes.</param>
        public void DisplaySingleStreetEditor(NetworkArc networkArcToEdit, List<NetworkArc> networkArcsToEdit, List<Coordinate> arcEndpointNodes)
        {
            var streetEditor = _container.Resolve<StreetEditView>();
            streetEditor.ViewModel.PopulateForSingleEditMode(networkArcToEdit, networkArcsToEdit, arcEndpointNodes);

            RegionTool.AddView(streetEditor);
            // Swaps entries in NetworkArcs for the split or updated instances the editor holds,
            // and removes arcs it marked for removal.
            ReplaceChangedArcInstances(streetEditor.ViewModel);

            if (streetEditor.ViewModel.NetworkArcs.Count > 0) //avoid unnecessary refresh
            {
                _mapTileRefreshService.RefreshTiles();
            }
        }

        /// <summary>
        /// Displays Multi-Street Editor
        /// </summary>
        /// <param name="networkArcsToEdit">he network arcs to edit.</param>
        public void DisplayMultiStreetEditor(IEnumerable<NetworkArc> networkArcsToEdit)
        {
            var streetEditor = _container.Resolve<StreetEditView>();
            streetEditor.ViewModel.PopulateForReplaceAttributesMode(networkArcsToEdit);

            RegionTool.AddView(streetEditor);
            ReplaceChangedArcInstances(streetEditor.ViewModel);

            if (streetEditor.ViewModel.NetworkArcs.Count > 0)
            {
                _mapTileRefreshService.RefreshTiles();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets/sets the selected item for single selection implementations.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                //default to a single selection.
                return SelectedItems.Any() ? SelectedItems[0] : null;
            }
            set
            {
                // Setting replaces the whole selection. Null clears it.
                SelectedItems.Clear();
                if (value != null)
                {
                    SelectedItems.Add(value);
                }

                OnPropertyChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Gets all selected network arcs.
        /// </summary>
        public IEnumerable<NetworkArc> SelectedArcs
        {
            get { 
                // Builds a new filtered list on every get. Callers can remove from NetworkArcs
                // while iterating it, but each Any or Count call repeats the filtering.
                return SelectedItems.OfType<NetworkArc>().ToList();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [limit polygons paths to viewport].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [limit polygons paths to viewport]; otherwise, <c>false</c>.
        /// </value>
        public bool LimitPolygonsPathsToViewport
        {
            get => _limitPolygonsPathsToViewport;
            set
            {
                // There is no equality check, so every set, even to the same value, raises the
                // change and rebuilds the path and polygon lists.
                _limitPolygonsPathsToViewport = value;
                OnPropertyChanged("LimitPolygonsPathsToViewport");

                RefreshPathsAndPolygons();
            }
        }

        /// <summary>
        /// gets the Network Nodes.
        /// </summary>
        /// <value>
        /// The network nodes.
        /// </value>
        public ObservableCollectionEx<MapNode> NetworkNodes
        {
            get;
            private set;
        }

        /// <summary>
        /// gets the network arcs.
        /// </summary>
        /// <value>
        /// The network arcs.
        /// </value>
        public ObservableCollectionEx<NetworkArc> NetworkArcs
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the edit mode.
        /// </summary>
        /// <value>
        /// The edit mode.
        /// </value>
        public MapEditMode EditMode
        {
            get => _mapEditMode;
            set
            {
                // Every set clears search results, arcs and endpoints, even when the mode is
                // unchanged. The mode alone decides which of the rush-hour and restricted layers
                // is shown.
                _mapEditMode = value;
                OnPropertyChanged("EditMode");

                //Clears the previous slate
                SearchResults.Clear();
                NetworkArcs.Clear();
                EndpointNodes.Clear();
                if (EditMode == MapEditMode.RushHour)
                {
                    ShowRestrictedAreasPaths = false;
                    ShowRushHourAreasPaths = true;
                }
                else if (EditMode == MapEditMode.Restricted)
                {
                    ShowRestrictedAreasPaths = true;
                    ShowRushHourAreasPaths = false;
                }
                else
                {
                    ShowRestrictedAreasPaths = false;
                    ShowRushHourAreasPaths = false;
                }

                if (EditMode == MapEditMode.AddStreet)
                {
                    UserPromptMessage = ProjectResources.AddStreetInstructions;
                }
                else
                {
                    UserPromptMessage = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the user prompt message.
        /// </summary>
        public string UserPromptMessage
        {
            get => _userPromptMessage;
            set
            {
                _userPromptMessage = value;
                OnPropertyChanged("UserPromptMessage");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the ShowToll menu option was selected
        /// </summary>
        /// <value>
        ///    True if the Show Toll Nodes menu option was selected, false if Show Nodes menu was selected
        /// </value>
        public bool IsTollMenuOption
        {
            get => _isTollMenuOption;
            set
            {
                if (_isTollMenuOption != value)
                {
                    _isTollMenuOption = value;
                    OnPropertyChanged(nameof(IsTollMenuOption));
                }
            }
        }

        /// <summary>
        /// Gets or sets the rush hour items.
        /// </summary>
        /// <value>
        /// The rush hour items.
        /// </value>
        public ObservableCollectionEx<object> RushHourItems
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the restricted items.
        /// </summary>
        /// <value>
        /// The restricted items.
        /// </value>
        public ObservableCollectionEx<object> RestrictedItems
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the show hide rush hour command.
        /// </summary>
        /// <value>
        /// The show hide rush hour command.
        /// </value>
        public ICommand ShowHideRushHourCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the show hide restricted command.
        /// </summary>
        /// <value>
        /// The show hide restricted command.
        /// </value>
        public ICommand ShowHideRestrictedCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the new rush hour polygon command.
        /// </summary>
        /// <value>
        /// The new rush hour polygon command.
        /// </value>
        public ICommand NewRushHourPolygonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the new rush hour path command.
        /// </summary>
        /// <value>
        /// The new rush hour path command.
        /// </value>
        public ICommand NewRushHourPathCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the edit rush hour path polygon command.
        /// </summary>
        /// <value>
        /// The edit rush hour path polygon command.
        /// </value>
        public ICommand EditRushHourPathPolygonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the delete rush hour path polygon command.
        /// </summary>
        /// <value>
        /// The delete rush hour path polygon command.
        /// </value>
        public ICommand DeleteRushHourPathPolygonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the new restricted polygon command.
        /// </summary>
        /// <value>
        /// The new restricted polygon command.
        /// </value>
        public ICommand NewRestrictedPolygonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the new restricted path command.
        /// </summary>
        /// <value>
        /// The new restricted path command.
        /// </value>
        public ICommand NewRestrictedPathCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the edit restricted path polygon command.
        /// </summary>
        /// <value>
        /// The edit restricted path polygon command.
        /// </value>
        public ICommand EditRestrictedPathPolygonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the delete restricted path polygon command.
        /// </summary>
        /// <value>
        /// The delete restricted path polygon command.
        /// </value>
        public ICommand DeleteRestrictedPathPolygonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the edit travel model command.
        /// </summary>
        /// <value>
        /// The edit travel model command.
        /// </value>
        public ICommand EditTravelModelCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show nodes.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if show nodes; otherwise, <c>false</c>.
        /// </value>
        public bool ShowNodes
        {
            get => _showNodes;
            set
            {
                if (_showNodes != value)
                {
                    _showNodes = value;

                    // Nodes and toll nodes are mutually exclusive. The other flag's backing field
                    // is written directly, so its setter's clear-and-retrieve logic does not run.
                    if (_showNodes)
                    {
                        _showTollNodes = false;
                        RetrieveNodes(false);
                    }
                    else
                    {
                        NetworkNodes.Clear();
                    }

                    OnPropertyChanged("ShowNodes");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indiciating if Show Nodes menu option was selected
        /// </summary>
        /// <value>
        ///    True if Show Toll Nodes was selected, false otherwise.
        /// </value>
        public bool ShowTollNodes
        {
            get => _showTollNodes;
            set
            {
                if (_showTollNodes != value)
                {
                    _showTollNodes = value;

                    if (_showTollNodes)
                    {
                        _showNodes = false;
                        RetrieveNodes(true);
                    }
                    else
                    {
                        NetworkNodes.Clear();
                    }

                    // _showNodes may have been cleared directly above, so its change is raised
                    // here too.
                    OnPropertyChanged("ShowNodes");
                    OnPropertyChanged("ShowTollNodes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the add street line.
        /// </summary>
        public MapLine AddStreetLine
        {
            get => _addStreetLine;
            set
            {
                _addStreetLine = value;
                OnPropertyChanged("AddStreetLine");
            }
        }

        public ObservableCollectionEx<Coordinate> EndpointNodes
        {
            get;
            private set;
        }        
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Fits Map To All Items being displayed.
        /// </summary>
        protected override void FitMapToAllItemsExecute()
        {
            var items = new List<object>();

            // Fitting covers arcs, restricted paths and travel polygons. Nodes are not included.
            items.AddRange(NetworkArcs);
            items.AddRange(NetworkRestrictedPaths);
            items.AddRange(NetworkTravelPolygons);

            Fit(items);
        }

        /// <summary>
        /// Handler for Map Options Changed
        /// </summary>
        /// <param name="o">object</param>
        protected override void MapOptionsChangedHandler(object o)
        {
            //Nothing to do here.  The explicit Refreshing of Tiles will handle the visibility of Search Result Lines
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Handler for selection of items
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">SelectedItemsChangedEventArgs</param>
        private void SelectedItemsChangedHandler(object sender, SelectedItemsChangedEventArgs e)
        {
            OnPropertyChanged("SelectedItem");
        }

        /// <summary>
        /// Paths the polygons_ collection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void PathsPolygons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshPathsAndPolygons();
        }

        /// <summary>
        /// Refreshes the rush hour and restricted paths and polygons.
        /// </summary>
        private void RefreshPathsAndPolygons()
        {
            // The item lists are only rebuilt while a rush-hour or restricted mode is active. In
            // other modes they keep their last contents.
            if (EditMode != MapEditMode.RushHour && EditMode != MapEditMode.Restricted)
            {
                return;
            }

            // These are deferred queries. They run during AddRange, after the Clear calls, and the
            // viewport filter reads CurrentViewport at that moment.
            var rushhourPaths = NetworkRestrictedPaths.Where(tp => tp.Type == NetworkTravelModelType.RushHour);
            var restrictedPaths = NetworkRestrictedPaths.Where(tp => tp.Type == NetworkTravelModelType.Restricted);

            var rushhourPolys = NetworkTravelPolygons.Where(tp => tp.Type == NetworkTravelModelType.RushHour);
            var restrictedPolys = NetworkTravelPolygons.Where(tp => tp.Type == NetworkTravelModelType.Restricted);


            //Refine only to items in current Viewport.  For performance.
            if (LimitPolygonsPathsToViewport)
            {
                rushhourPaths = rushhourPaths.Where(p => CurrentViewport.Intersects(p.Points.ToSpatial()));
                restrictedPaths = restrictedPaths.Where(p => CurrentViewport.Intersects(p.Points.ToSpatial()));

                rushhourPolys = rushhourPolys.Where(p => CurrentViewport.Intersects(p.Polygon.ToSpatial()));
                restrictedPolys = restrictedPolys.Where(p => CurrentViewport.Intersects(p.Polygon.ToSpatial()));
            }

            //Track the item Selected, to restore it, after the collection has been repopulated
            var selectedItem = SelectedItem;

            RushHourItems.Clear();
            RestrictedItems.Clear();

            RushHourItems.AddRange(rushhourPaths, true);
            RushHourItems.AddRange(rushhourPolys, true);

            RestrictedItems.AddRange(restrictedPaths, true);
            RestrictedItems.AddRange(restrictedPolys, true);

            if (selectedItem != null)
            {
                //still exists
                if (RushHourItems.Contains(selectedItem) || RestrictedItems.Contains(selectedItem))
                {
                    SelectedItem = selectedItem;
                }
            }
        }

        /// <summary>
        /// Handler for current viewport changed.
        /// </summary>
        private void CurrentViewportChangedHandler()
        {
            if (ShowNodes)
            {
                // Nodes are retrieved only above zoom level 14. Zooming out to 14 or lower clears
                // them.
                if (CurrentZoomLevel > 14)
                {
                    RetrieveNodes(false);
                }
              else
                {
                    NetworkNodes.Clear();
                }
            } 
            if(ShowTollNodes)
            {
                if(CurrentZoomLevel > 14)
                {
                    RetrieveNodes(true);
                }
               else
                {
                    NetworkNodes.Clear();
                }
            }
            //set edit mode back to default, if zoomed too far out
            if ((EditMode == MapEditMode.AddStreet || EditMode == MapEditMode.SelectStreet) && CurrentZoomLevel < 10)
            {
                EditMode = MapEditMode.Default;
            }

            // Without the viewport limit, the lists do not depend on the viewport, so panning
            // needs no rebuild.
            if (LimitPolygonsPathsToViewport)
            {
                RefreshPathsAndPolygons();
            }
        }

        /// <summary>
        /// Updates the network arcs from search results.
        /// </summary>
        /// <param name="arcs">The arcs.</param>
        private void UpdateNetworkArcsFromSearchResults(List<NetworkArc> arcs, bool appendResults = false)
        {
            //clear network arcs only if we don't want to accumulate results
            if (!appendResults)
            {
                // Without append, the new results fully replace the current ones.
                NetworkArcs.Clear();
            }
            else
            {
                //if not empty, remove overlapping arcs (preventative measure: it shouldn't be an issue when accumulating results)
                foreach (var arcId in NetworkArcs.Select(t => t.InstanceID.Identifier.Value))
                {
                    // Only the first incoming arc with a matching ID is dropped, so duplicates
                    // inside arcs itself survive. Identifier.Value must be set on every arc.
                    var foundIndex = arcs.FindIndex(t => (t.InstanceID.Identifier.Value == arcId));
                    if (foundIndex >= 0)
                    {
                        arcs.RemoveAt(foundIndex);
                    }
                }
            }

            //add results again now
            NetworkArcs.AddRange(arcs);
        }

        /// <summary>
        /// Opens the travel polygon edit view.
        /// </summary>
        /// <param name="travelPolygon">The travel polygon.</param>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        /// <param name="isRushHourPolygon">if set to <c>true</c> [is rush hour polygon].</param>
        /// <returns></returns>
        private bool OpenTravelPolygonEditView(NetworkTravelPolygon travelPolygon, bool isNew, bool isRushHourPolygon)
        {
            // Any persisted changes happen in the Open.Save() method, 
            // so need to refresh travel model when view is closed.
            var travelModel = _mapService.RetrieveTravelModel();
            if (travelModel == null)
            {
                return false;
            }

            var polygonEditView = _container.Resolve<TravelPolygonEditView>();
            polygonEditView.ViewModel.Populate(travelPolygon, travelModel, isNew, isRushHourPolygon);

            if (isNew)
            {
                //fit to show all arcs, if the user does not
                //need to see previously saved regions, a smaller buffer could be used
                polygonEditView.PolygonMapView.ViewModel.Fit(CurrentViewport);
            }

            RegionTool.AddView(polygonEditView);
            return polygonEditView.ViewModel.PolygonSaved;
        }

        /// <summary>
        /// Opens the travel path edit view.
        /// </summary>
        /// <param name="travelPath">The travel path.</param>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        /// <param name="isRushHourPolygon">if set to <c>true</c> [is rush hour polygon].</param>
        /// <returns></returns>
        private bool OpenTravelPathEditView(NetworkRestrictedPath travelPath, bool isNew, bool isRushHourPolygon)
        {
            // Any persisted changes happen in the Open.Save() method, 
            // so need to refresh travel model when view is closed.
            var travelModel = _mapService.RetrieveTravelModel();
            if (travelModel == null)
            {
                return false;
            }

            var pathEditView = _container.Resolve<TravelPathEditView>();
            pathEditView.ViewModel.Populate(travelPath, travelModel, isNew, isRushHourPolygon);

            if (isNew)
            {
                //fit to show all arcs, if the user does not
                //need to see previously saved regions, a smaller buffer could be used
                pathEditView.ShortestPathMapView.ViewModel.Fit(CurrentViewport);
            }

            RegionTool.AddView(pathEditView);
            return pathEditView.ViewModel.PathSaved;
        }

        #region Misc Travel Commands

        /// <summary>
        /// Shows/Hides Rush Hour executer.
        /// </summary>
        private void ShowHideRushHourExecute()
        {
            // Entering rush-hour mode requires a travel model with CustomRushHourEnabled. If no
            // model is retrieved, the mode stays unchanged and nothing is shown.
            if (EditMode != MapEditMode.RushHour)
            {
                var travelModel = _mapService.RetrieveTravelModel();
                if(travelModel == null)
                {
                    return;
                }

                if(travelModel.CustomRushHourEnabled == false)
                {
                    _userMessageService.ShowMessage(ProjectResources.CustomRushHourNotEnabledMessage);
                    return;
                }
                EditMode = MapEditMode.RushHour;
            }
            else
            {
                EditMode = MapEditMode.Default;
            }
        }

        /// <summary>
        /// Shows/Hides Restricted executer.
        /// </summary>
        private void ShowHideRestrictedExecute()
        {
            // Entering restricted mode requires RestrictedTimePeriodEnabled. A null travel model
            // returns silently, as for rush hour.
            if (EditMode != MapEditMode.Restricted)
            {
                var travelModel = _mapService.RetrieveTravelModel();
                if(travelModel == null)
                {
                    return;
                }

                if(travelModel.RestrictedTimePeriodEnabled == false)
                {
                    _userMessageService.ShowMessage(ProjectResources.NoRestrictedTimePeriodsEnabledError);
                    return;
                }
                EditMode = MapEditMode.Restricted;
            }
            else
            {
                EditMode = MapEditMode.Default;
            }
        }

        /// <summary>
        /// New rush hour polygon executer.
        /// </summary>
        private void NewRushHourPolygonExecute()
        {
            OpenTravelPolygonEditView(new NetworkTravelPolygon(), true, true);
        }

        /// <summary>
        /// New rush hour polygon can execute.
        /// </summary>
        /// <returns></returns>
        private bool NewRushHourPolygonCanExecute()
        {
            return true;
        }

        /// <summary>
        /// New rush hour path executer.
        /// </summary>
        private void NewRushHourPathExecute()
        {
            OpenTravelPathEditView(new NetworkRestrictedPath(), true, true);
        }

        /// <summary>
        /// New rush hour path can execute.
        /// </summary>
        /// <returns></returns>
        private bool NewRushHourPathCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Edit rush hour path polygon executer.
        /// </summary>
        private void EditRushHourPathPolygonExecute()
        {
            if (SelectedItem is NetworkTravelPolygon)
            {
                OpenTravelPolygonEditView(SelectedItem as NetworkTravelPolygon, false, true);
            }
            else if (SelectedItem is NetworkRestrictedPath)
            {
                OpenTravelPathEditView(SelectedItem as NetworkRestrictedPath, false, true);
            }
        }

        /// <summary>
        /// Edit rush hour path polygon can execute.
        /// </summary>
        /// <returns></returns>
        private bool EditRushHourPathPolygonCanExecute()
        {
            return SelectedItem != null;
        }

        /// <summary>
        /// Delete rush hour path polygon executer.
        /// </summary>
        private void DeleteRushHourPathPolygonExecute()
        {
            DeleteItem(SelectedItem);
        }

        /// <summary>
        /// Delete rush hour path polygon can execute.
        /// </summary>
        /// <returns></returns>
        private bool DeleteRushHourPathPolygonCanExecute()
        {
            return SelectedItem != null;
        }

        /// <summary>
        /// New restricted polygon executer.
        /// </summary>
        private void NewRestrictedPolygonExecute()
        {
            OpenTravelPolygonEditView(new NetworkTravelPolygon(), true, false);
        }

        /// <summary>
        /// New restricted polygon can execute.
        /// </summary>
        /// <returns></returns>
        private bool NewRestrictedPolygonCanExecute()
        {
            return true;
        }

        /// <summary>
        /// New restricted path executer.
        /// </summary>
        private void NewRestrictedPathExecute()
        {
            OpenTravelPathEditView(new NetworkRestrictedPath(), true, false);
        }

        /// <summary>
        /// New restricted path can execute.
        /// </summary>
        /// <returns></returns>
        private bool NewRestrictedPathCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Edit restricted path polygon executer.
        /// </summary>
        private void EditRestrictedPathPolygonExecute()
        {
            if (SelectedItem is NetworkTravelPolygon)
            {
                OpenTravelPolygonEditView(SelectedItem as NetworkTravelPolygon, false, false);
            }
            else if (SelectedItem is NetworkRestrictedPath)
            {
                OpenTravelPathEditView(SelectedItem as NetworkRestrictedPath, false, false);
            }
        }

        /// <summary>
        /// Edit restricted path polygon can execute.
        /// </summary>
        /// <returns></returns>
        private bool EditRestrictedPathPolygonCanExecute()
        {
            return SelectedItem != null;
        }

        /// <summary>
        /// Delete restricted path polygon executer.
        /// </summary>
        private void DeleteRestrictedPathPolygonExecute()
        {
            DeleteItem(SelectedItem);
        }

        /// <summary>
        /// Delete restricted path polygon can execute.
        /// </summary>
        /// <returns></returns>
        private bool DeleteRestrictedPathPolygonCanExecute()
        {
            return SelectedItem != null;
        }

        /// <summary>
        /// Edit travel model executer.
        /// </summary>
        private void EditTravelModelExecute()
        {
            var travelModelEditView = _container.Resolve<TravelModelEditView>();
            RegionTool.AddView(travelModelEditView);
        }

        private void ReplaceAttributesExecute()
        {
            DisplayMultiStreetEditor(SelectedArcs);
        }

        private bool ReplaceAttributesCanExecute()
        {
            // Replacing attributes needs at least two selected arcs. A single arc goes through
            // EditAttributes.
            return SelectedArcs.Count() > 1;
        }

        private void RemoveSelectedArcsExecute()
        {
            foreach (var arc in SelectedArcs)
            {
                NetworkArcs.Remove(arc);
            }
        }

        private void FitSelectedArcsExecute()
        {
            Fit(SelectedArcs);
        }

        private void EnableArcsExecute()
        {
            EnableDisableArcs(true);
        }

        private void DisableArcsExecute()
        {
            EnableDisableArcs(false);
        }

        private void EnableDisableArcs(bool enable)
        {
            // The street editor view model is used without a view: it is populated from the
            // selection, given one flag, and saved directly.
            var viewModel = _container.Resolve<StreetEditViewModel>();
            viewModel.PopulateForReplaceAttributesMode(SelectedArcs);
            viewModel.Disabled = !enable;

            viewModel.SaveCommand.Execute(null);
            ReplaceChangedArcInstances(viewModel);

            // Tiles are redrawn only if the save changed at least one arc.
            if (viewModel.ArcsToUpdateForRendering.Count > 0)
            {
                _mapTileRefreshService.RefreshTiles();
            }
        }

        private void EnableCommercialRestrictionExecute()
        {
            EnableDisableCommercialRestriction(true);
        }

        private void DisableCommercialRestrictionExecute()
        {
            EnableDisableCommercialRestriction(false);
        }

        private void EnableDisableCommercialRestriction(bool setCommercialRestricted)
        {
            var viewModel = _container.Resolve<StreetEditViewModel>();
            viewModel.PopulateForReplaceAttributesMode(SelectedArcs);
            viewModel.IsCommercialRestricted = setCommercialRestricted;

            viewModel.SaveCommand.Execute(null);
            ReplaceChangedArcInstances(viewModel);

            if (viewModel.ArcsToUpdateForRendering.Count > 0)
            {
                _mapTileRefreshService.RefreshTiles();
            }
        }

        /// <summary>
        /// Arcs the menu item can execute.
        /// </summary>
        /// <returns></returns>
        private bool ArcsMenuItemCanExecute()
        {
            return SelectedArcs.Any();
        }
        #endregion

        private void DeleteItem(object item)
        {
            // Only an explicit No cancels. Deletion marks the item Remove, mutating the passed
            // instance, and saves it through the map service. The service result is not checked.
            var answer = _userMessageService.AskQuestion(PresentationResources.DeleteEntityPrompt, string.Empty, MessageBoxButton.YesNo);
            if (answer == MessageBoxResult.No)
            {
                return;
            }

            if (item is NetworkTravelPolygon)
            {
                var travelPoly = item as NetworkTravelPolygon;
                travelPoly.Action = ActionType.Remove;
                _mapService.SaveTravelPolygon(travelPoly);
            }
            else if (item is NetworkRestrictedPath)
            {
                var travelPath = item as NetworkRestrictedPath;
                travelPath.Action = ActionType.Remove;
                _mapService.SaveTravelPath(travelPath);
            }
        }

        /// <summary>
        /// Brings NetworkArcs and the selection up to date with an editor's results. Split arcs
        /// replace their source at the same position, updated arcs replace the old instances, and
        /// arcs marked Remove are dropped.
        /// </summary>
        private void ReplaceChangedArcInstances(StreetEditViewModel viewModel)
        {
            var updatedSelection = false;
            // The snapshot holds the old instances, so selected arcs can be found by reference and
            // swapped before the view re-selects them.
            var arcsToAddToSelection = SelectedArcs.ToList(); //need to set in the end

            for (int i = 0; i < NetworkArcs.Count; i++)
            {
                var arc = NetworkArcs[i];
                var id = arc.InstanceID.Identifier.Value;

                if (arc.Action != ActionType.Remove)
                {
                    if (viewModel.SplitArcs != null && viewModel.SplitArcs.ContainsKey(id))
                    {
                        var splitArcInfo = viewModel.SplitArcs[id];

                        //add split arc (at the arc's index, so that it's "on Top")
                        // & remove from network arcs if id exists
                        NetworkArcs.Insert(NetworkArcs.IndexOf(arc), splitArcInfo.SplitArc);
                        NetworkArcs.Remove(arc);
                    }

                    var idToCheck = arc.InstanceID.Identifier.Value;
                    if (viewModel.ArcsToUpdateForRendering.ContainsKey(idToCheck))
                    {
                        NetworkArcs[NetworkArcs.IndexOf(arc)] = viewModel.ArcsToUpdateForRendering[idToCheck];

                        //update selection
                        if (arcsToAddToSelection.Contains(arc))
                        {
                            updatedSelection = true;
                            arcsToAddToSelection[arcsToAddToSelection.IndexOf(arc)] = viewModel.ArcsToUpdateForRendering[idToCheck];
                        }
                    }
                }
                else
                {
                    NetworkArcs.Remove(arc);
                    // Removing shifts the next arc into slot i. Stepping back keeps it from being
                    // skipped.
                    i--;
                }
            }

            // Save and change the visualisation of selection
            if (updatedSelection)
            {
                // The selection is reset only when a selected arc was actually swapped for a new
                // instance.
                SetSelectedItems(arcsToAddToSelection);
            }
        }

        #endregion
    }
}
