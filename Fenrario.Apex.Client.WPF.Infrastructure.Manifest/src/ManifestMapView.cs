/*
 * Shows a route map inside a base map view, adds manifest-specific toolbar items, and lets dragged
 * domain entities be plotted on the map. The constructor resolves services through the service
 * locator, builds the XAML, hooks map events, creates the commands and then adds the toolbar
 * items. On the first Loaded event it restores view-model settings and registers a handler that
 * clears cached layer overlays and refreshes the map when map options change. It also shows or
 * removes the merged-orders chooser by permission and raises InitializationComplete once. Toolbar
 * commands and drop handling delegate to the ManifestMapViewModel held in DataContext.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;

    using DevExpress.Xpf.Bars;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
    using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
    using Fenrario.Apex.Client.WPF.Mapping.Layers;
    using Fenrario.Apex.Client.WPF.Mapping.MapTools;

    using DragDrop = Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
    using ManifestMapViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.ManifestMapView;


    /// <summary>
    /// Interaction logic for ManifestMapView.xaml
    /// </summary>
    public partial class ManifestMapView : BaseView, IDragDropView
    {
        #region Fields

        /// <summary>
        /// Toolbar visibility switches, each defaulting to true; ShowPlottedItemsToolbar drives the
        /// plotted-items bar item's IsVisible through the binding set up in AddToolbarItems.
        /// </summary>
        public static DependencyProperty ShowPlotInfoButtonProperty = DependencyProperty.Register(
            "ShowPlotInfoButton",
            typeof(bool),
            typeof(ManifestMapView),
            new PropertyMetadata(true));

        public static DependencyProperty ShowPlottedItemsToolbarProperty = DependencyProperty.Register(
            "ShowPlottedItemsToolbar",
            typeof(bool),
            typeof(ManifestMapView),
            new PropertyMetadata(true));

        public static DependencyProperty ShowUnplotAllButtonProperty = DependencyProperty.Register(
            "ShowUnplotAllButton",
            typeof(bool),
            typeof(ManifestMapView),
            new PropertyMetadata(true));

        public static DependencyProperty ShowDeselectAllButtonProperty = DependencyProperty.Register(
            "ShowDeselectAllButton",
            typeof(bool),
            typeof(ManifestMapView),
            new PropertyMetadata(true));

        private readonly ICustomLogger _logger;

        private readonly IUnityContainer _container;

        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Route map settings read once at construction from the persisted core settings, looked up
        /// by the RouteMapSettingSet name.
        /// </summary>
        private readonly MapRouteSettings _mapRouteSettings;

        /// <summary>
        /// Guards LoadedHandler so its setup runs only on the first Loaded event, since a WPF
        /// element can raise Loaded again each time it is re-attached to the visual tree.
        /// </summary>
        private bool _initialized;

        #endregion


        #region Constructors and Destructor

        public ManifestMapView()
        {
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            _mapRouteSettings = ServiceLocator.Current.GetInstance<CorePersistableSettings>()
                                              .GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString());
            _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();
            // Uses the runtime type, so log entries are tagged with the concrete view type even
            // when this class is derived from.
            _logger.SetLoggerName(GetType());
            // Builds the XAML content; the TryFindResource lookups in AddToolbarItems depend on it
            // having run first.
            InitializeComponent();

            BaseMapView.MapContextMenuOpening += HandleMapContextMenuOpening;
            BaseMapView.MapToolChanged += BaseMapViewMapToolChanged;

            Loaded += LoadedHandler;

            // Must precede AddToolbarItems, which assigns LassoInstructionCommand and
            // ZoomAreaInstructionCommand to their buttons; reversing the two calls would give
            // those buttons null commands.
            InitializeCommands();

            AddToolbarItems();

            AllowPlotByDragAndDrop = true;
        }

        #endregion


        #region Properties

        /// <summary>
        /// The as-cast yields null when DataContext is not a ManifestMapViewModel; the members
        /// below dereference ViewModel without a check, so they need the DataContext set to that
        /// type before they run.
        /// </summary>
        public ManifestMapViewModel ViewModel
        {
            get { return DataContext as ManifestMapViewModel; }
            set { DataContext = value; }
        }

        public ICommand ShowHideDepotsCommand { get; private set; }

        public ICommand OpenPlotInfoCommand { get; private set; }

        public ICommand DeselectAllCommand { get; private set; }

        public ICommand LassoInstructionCommand { get; private set; }

        public ICommand ZoomAreaInstructionCommand { get; private set; }

        /// <summary>
        /// Set to true in the constructor; when false, CanDrop rejects every drop regardless of
        /// what is dragged.
        /// </summary>
        public bool AllowPlotByDragAndDrop { get; set; }

        public bool ShowPlotInfoButton
        {
            get { return (bool)GetValue(ShowPlotInfoButtonProperty); }
            set { SetValue(ShowPlotInfoButtonProperty, value); }
        }

        public bool ShowPlottedItemsToolbar
        {
            get { return (bool)GetValue(ShowPlottedItemsToolbarProperty); }
            set { SetValue(ShowPlottedItemsToolbarProperty, value); }
        }

        public bool ShowUnplotAllButton
        {
            get { return (bool)GetValue(ShowUnplotAllButtonProperty); }
            set { SetValue(ShowUnplotAllButtonProperty, value); }
        }

        public bool ShowDeselectAllButton
        {
            get { return (bool)GetValue(ShowDeselectAllButtonProperty); }
            set { SetValue(ShowDeselectAllButtonProperty, value); }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Disposes the view model first, then closes the embedded map view, then lets the base
        /// view close.
        /// </summary>
        public override void Close()
        {
            ViewModel.Dispose();
            BaseMapView.Close();
            base.Close();
        }

        #endregion

        /// <summary>
        /// Republishes the payload on the view model's data-store-local aggregator, so only
        /// subscribers scoped to this data store receive it rather than the application-wide
        /// aggregator.
        /// </summary>
        private void HandleMapContextMenuOpening(ContextMenuOpeningPayload payload)
        {
            ViewModel.DataStore.LocalEventAggregator.GetEvent<MapEntityContextMenuOpeningEvent>().Publish(payload);
        }


        /// <summary>
        /// Toggles both depot flags together: they are both turned on only when both are off. If
        /// either is on, for example ShowDepots true and ShowAllDepots false, both become false. A
        /// MapOptionsChangedEvent with a null payload is then published on the global aggregator so
        /// map listeners redraw.
        /// </summary>
        private void ShowHideDepotsExecute()
        {
            if (!ViewModel.MapRouteSettings.ShowDepots && !ViewModel.MapRouteSettings.ShowAllDepots)
            {
                ViewModel.MapRouteSettings.ShowDepots = true;
                ViewModel.MapRouteSettings.ShowAllDepots = true;
            }
            else
            {
                ViewModel.MapRouteSettings.ShowDepots = false;
                ViewModel.MapRouteSettings.ShowAllDepots = false;
            }
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(null);
        }

        /// <summary>
        /// Appends each item at index -1. The active cell set chooser and the shortcuts bar are
        /// added only when their resources are found, and each shortcut button is added only if
        /// present.
        /// </summary>
        private void AddToolbarItems()
        {
            // Add plot info button
            BarItem plotInfoButton = TryFindResource("PlotInfoButton") as BarItem;
            BaseMapView.AddBarItem(plotInfoButton, -1);

            // Add plotted items group
            PlottedItemsBarItem plottedItemsBarItem = _container.Resolve<PlottedItemsBarItem>();
            // Path-only binding, so DataStore is read from the bar item's data context rather than
            // from this view.
            plottedItemsBarItem.SetBinding(PlottedItemsBarItem.DataStoreProperty, "DataStore");
            // Uses an explicit Source because ShowPlottedItemsToolbar lives on this view, not on
            // the data context.
            plottedItemsBarItem.SetBinding(
                BarItem.IsVisibleProperty,
                new Binding
                {
                    Path = new PropertyPath("ShowPlottedItemsToolbar"),
                    Source = this
                });
            BaseMapView.AddBarItem(plottedItemsBarItem, -1);

            // Add unplot all button
            BarItem unplotAllButton = TryFindResource("UnplotAllButton") as BarItem;
            BaseMapView.AddBarItem(unplotAllButton, -1);

            // Add deselect all button
            BarItem deselectAllButton = TryFindResource("DeselectAllButton") as BarItem;
            BaseMapView.AddBarItem(deselectAllButton, -1);

            // Add active cell set chooser
            BarStaticItem activeCellSetChooser = TryFindResource("ActiveCellSetChooser") as BarStaticItem;
            if (activeCellSetChooser != null)
            {
                BaseMapView.AddBarItem(activeCellSetChooser, -1);
            }
            // Add map short cuts for instructions
            Bar mapShortcutsBar = TryFindResource("MapShortcutsToolbar") as Bar;
            // The lasso and zoom buttons get their commands in code, go into the shortcuts bar,
            // and the whole bar is then added to the map view.
            if (mapShortcutsBar != null)
            {
                // Add final lasso tool 
                BarItem lassoInstructionButton = TryFindResource("LassoInstructionButton") as BarItem;
                if (lassoInstructionButton != null)
                {
                    lassoInstructionButton.Command = LassoInstructionCommand;
                    mapShortcutsBar.ItemLinks.Add(lassoInstructionButton);
                }
                
                // Add final zoom tool 
                BarItem zoomAreaInstructionButton = TryFindResource("ZoomAreaInstructionButton") as BarItem;
                if (zoomAreaInstructionButton != null)
                {
                    
                    zoomAreaInstructionButton.Command = ZoomAreaInstructionCommand;
                    mapShortcutsBar.ItemLinks.Add(zoomAreaInstructionButton);
                }
                BaseMapView.AddBar(mapShortcutsBar);
            }
        }

        private void InitializeCommands()
        {
            ShowHideDepotsCommand = new DelegateCommandEx(ShowHideDepotsExecute, _logger, false);
            OpenPlotInfoCommand = new DelegateCommandEx(OpenPlotInfoViewExecute, _logger, false);
            DeselectAllCommand = new DelegateCommandEx(DeselectAllExecute, _logger, false);
            LassoInstructionCommand = new DelegateCommandEx(LassoInstructionExecute, _logger, false);
            ZoomAreaInstructionCommand = new DelegateCommandEx(ZoomAreaInstructionExecute, _logger, false);
        }

        /// <summary>
        /// Opens PlotInfoView in the region named "WorkspaceRegion" through a container-resolved
        /// open-view command executed with a null parameter.
        /// </summary>
        private void OpenPlotInfoViewExecute()
        {
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.ViewType = typeof(PlotInfoView);
            openViewCommand.Execute(null);
        }

        private void DeselectAllExecute()
        {
            ViewModel.DeselectAll();
        }

        /// <summary>
        /// Clears the active map tool, then toggles the lasso hint. If the lasso text is already
        /// shown with its close button visible, only the close button is collapsed; otherwise the
        /// text is set and the button shown. A first click shows the hint and a second hides it,
        /// while clicking here during the zoom hint swaps the text.
        /// </summary>
        private void LassoInstructionExecute() 
        {
            BaseMapView.MapTool = null;
            string instructions = ManifestMapViewResources.LassoInstructions;
            if (BaseMapView.MapInfoLabelCloseButtonVisibility == Visibility.Visible && BaseMapView.InfoMessage == instructions)
            {
                BaseMapView.MapInfoLabelCloseButtonVisibility = Visibility.Collapsed;
                return;
            }
            BaseMapView.InfoMessage = ManifestMapViewResources.LassoInstructions;
            BaseMapView.MapInfoLabelCloseButtonVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Same toggle as LassoInstructionExecute, applied to the zoom-area instruction text.
        /// </summary>
        private void ZoomAreaInstructionExecute()
        {
            BaseMapView.MapTool = null;
            string instructions = ManifestMapViewResources.ZoomInstructions;
            if (BaseMapView.MapInfoLabelCloseButtonVisibility == Visibility.Visible && BaseMapView.InfoMessage == instructions)
            {
                BaseMapView.MapInfoLabelCloseButtonVisibility = Visibility.Collapsed;
                return;
            }
            BaseMapView.InfoMessage = ManifestMapViewResources.ZoomInstructions;
            BaseMapView.MapInfoLabelCloseButtonVisibility = Visibility.Visible;
        }

        private void LoadedHandler(object sender, RoutedEventArgs e)
        {
            if (!_initialized)
            {
                _initialized = true;
                ViewModel.RestoreSettings();
                // Registered after RestoreSettings, so map option changes from then on clear layer
                // caches and refresh the map.
                ViewModel.SetMapOptionsChangedHanddler(MapOptionsChangedHandler);

                // Show/hide the merged orders cell set chooser depending on whether the user has permission to use it
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.MergedOrders))
                {
                    // Without the MergedOrders feature the chooser is removed by name, undoing the
                    // add made in AddToolbarItems.
                    BaseMapView.RemoveBarItem("ActiveCellSetChooser");
                }
                else
                {
                    // With the feature, the chooser resource is looked up again and added at the
                    // end of the toolbar.
                    BarStaticItem activeCellSetChooser = TryFindResource("ActiveCellSetChooser") as BarStaticItem;
                    if (activeCellSetChooser != null)
                    {
                        BaseMapView.AddBarItem(activeCellSetChooser, -1);
                    }
                }

                // Invoked once and then cleared, so handlers attached after the first Loaded event
                // are never called.
                if (InitializationComplete != null)
                {
                    InitializationComplete();
                    InitializationComplete = null;
                }
            }
        }

        public event System.Action InitializationComplete;

        private void MapOptionsChangedHandler()
        {
            // If the map options change, we need to make sure the map item layers still display
            // things appropriately. Normally clearing the cached overlays is handled by the
            // MapItemPropertyChangedHandler, but we need to clear the depot overlays anyway because when
            // the count format changes, a notify property changed event isn't raised on each depot.
            var depotLayer = BaseMapLayers.Items.OfType<DepotLayer>().FirstOrDefault();
            // Skips the cache clear when the map view is not loaded or no depot layer exists; only
            // the first DepotLayer found is cleared.
            if (BaseMapView.IsLoaded && depotLayer != null)
            {
                depotLayer.ClearCachedOverlaysAndStyles();
            }

            // We also need to do the same thing for the service location layer because when MDUFone is
            // activated, the text for service locations should be updated to show order info.
            var serviceLocationLayer = BaseMapLayers.Items.OfType<ServiceLocationLayer>().FirstOrDefault();
            if (BaseMapView.IsLoaded && serviceLocationLayer != null)
            {
                serviceLocationLayer.ClearCachedOverlaysAndStyles();
            }

            // This should always be the last thing here..DO NOT PLACE CODE AFTER THIS!!!!
            // Refresh the map to make sure everything displays properly.
            BaseMapView.Refresh();
        }

        /// <summary>
        /// Any non-null tool selection collapses the instruction close button. The instruction
        /// commands set MapTool to null, so their own tool reset does not hide the hint they are
        /// about to show.
        /// </summary>
        private void BaseMapViewMapToolChanged(MapTool mapTool)
        {
            if (mapTool != null)
            {
                BaseMapView.MapInfoLabelCloseButtonVisibility = Visibility.Collapsed;
            }
        }

        #region Implementation of IDragDropView

        /// <summary>
        /// This view is a drop target only: CanDrag always refuses and GetDragItem always returns
        /// null.
        /// </summary>
        public bool CanDrag(Point dragPoint)
        {
            return false;
        }

        /// <summary>
        /// Drop data that is not an IEnumerable&lt;DomainEntity&gt; reaches CanPlotItems as null.
        /// The box indicator is shown when the drop is accepted and cleared when it is refused, so
        /// the indicator follows each CanDrop check.
        /// </summary>
        public bool CanDrop(Point dropPoint, DragDrop.DropObject dropObject)
        {
            if (AllowPlotByDragAndDrop && ViewModel.CanPlotItems(dropObject.DropData as IEnumerable<DomainEntity>))
            {
                DragDrop.DropIndicatorTool.ShowBoxDropIndicator(this);
                return true;
            }
            else
            {
                DragDrop.DropIndicatorTool.ClearDragDropIndicator();
                return false;
            }
        }

        public DragDrop.DropObject GetDragItem(Point dragPoint)
        {
            return null;
        }

        /// <summary>
        /// Plots the dropped entities first, then fits the map to the same entities, and finally
        /// clears the drop indicator.
        /// </summary>
        public void HandleDrop(Point dropPoint, DragDrop.DropObject dropObject)
        {
            ViewModel.PlotItems(dropObject.DropData as IEnumerable<DomainEntity>);
            ViewModel.Fit(dropObject.DropData as IEnumerable<DomainEntity>, true, true);
            DragDrop.DropIndicatorTool.ClearDragDropIndicator();
        }

        public void DragExit()
        {
            DragDrop.DropIndicatorTool.ClearDragDropIndicator();
        }

        /// <summary>
        /// Left empty because the indicator is driven by CanDrop.
        /// </summary>
        public void DragHover(Point dropPoint, DragDrop.DropObject dropObject)
        {
        }

        #endregion
    }
}
