/*
 * Hosts the geocoder workspace, a DevExpress docking layout with a map browser, a web search tab,
 * location lists and geocoding candidate panels, and ties it to the window, the docking rules and
 * the saved settings. The constructor registers the view, and the Loaded handler then hooks window
 * messages for DPI changes and starts the child views once. Initialize records the XAML-built
 * layout as the default and applies the saved layout from GeocoderViewSettings. It falls back to
 * the default when the restored layout fails its checks. Close writes the current layout back to
 * those settings before it closes the children and disposes the layout manager.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.DevExpressDocking;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Views;



namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{

    /// <summary>
    /// Interaction logic for GeocoderView.xaml
    /// </summary>
    public partial class GeocoderView : BaseView, IGeocoderView, IWorkspaceView, IViewActivationAware, IRegionView, ICloseableView
    {

        #region Members
        /// <summary>
        /// Left null in design mode, which is why Close checks it before unregistering.
        /// </summary>
        private readonly IApplicationStatusService _statusService;
        private readonly GeocoderViewSettings _viewSettings;
        /// <summary>
        /// Set only inside the Initialize callback, so RestoreDefaultLayout does nothing before
        /// that callback has run.
        /// </summary>
        private string _defaultlayoutXML;
        /// <summary>
        /// Guards the one-time start-up in GeocoderView_Loaded, because Loaded can fire again, for
        /// example when the docking manager re-parents the view.
        /// </summary>
        private bool _isLoaded;
        #endregion Members

        #region Constructors
        public GeocoderView(GeocoderViewModel viewModel, IApplicationStatusService statusService, GeocoderViewSettings viewSettings)
        {                     
            _viewSettings = viewSettings;

            // The view model is set before InitializeComponent, so XAML bindings resolve against
            // it from the start.
            ViewModel = viewModel;
            InitializeComponent();
            Loaded += GeocoderView_Loaded;

            // The designer has no status service, so registration is skipped there.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;


            _statusService = statusService;            
            _statusService.RegisterView(this, true);
        }

        private void OnInitialized(object sender, EventArgs e)
        {
            if (TabControl.SelectedIndex != 0)
            {
                TabControl.SelectedIndex = 0;
            }
            WebBrowserMapView.Focus();
        }

        private void GeocoderView_Loaded(object sender, RoutedEventArgs e)
        {
            // The hook needs a Win32 window, which exists only once the view is attached to one;
            // with no HwndSource, DPI messages are not handled.
            var source = PresentationSource.FromVisual(this) as HwndSource;
            if (source != null)
            {
                source.AddHook(WndProc);
            }

            var DocumentParentHost = this.VisualParent as FrameworkElement;
            if (DocumentParentHost != null)
            {
                // The view's visual parent sits inside the DocumentPanel that hosts it, and that
                // panel is barred from floating.
                var docPanel = DocumentParentHost.Parent as DocumentPanel;
                if (docPanel != null)
                {
                    docPanel.AllowFloat = false;
                }
            }

            // Children start only on the first Loaded where the view is visible; later Loaded
            // events skip this block.
            if (!_isLoaded && IsVisible)
            {
                _isLoaded = true;

                // The search view model gets the location list's view model before the child views
                // initialize.
                ViewModel.SetServiceLocationListViewModel(this.GeocoderLocationListView.ServiceLocationViewModel);
                this.WebBrowserMapView.Initialize();
                this.WebSearchView.Initialize();
                this.CurrentServiceLocationListView.Initialize();
            }
        }
        #endregion Constructors

        #region Property Handlers

        /// <summary>
        /// Cancels any dock onto a floating target, so items stay in the docked layout.
        /// </summary>
        private void DockItemEndDockingHandler(object sender, DockItemDockingEventArgs e)
        {
            if (e.DockTarget != null && e.DockTarget.IsFloating)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same rule as the end-of-docking handler, applied while the drag is in progress.
        /// </summary>
        private void DockItemDockingHandler(object sender, DockItemDockingEventArgs e)
        {
            if (e.DockTarget != null && e.DockTarget.IsFloating)
            {
                e.Cancel = true;
            }
        }

        private void DockOperationStarting(object sender, DockOperationStartingEventArgs e)
        {

            // Only a float of the item named "WebBrowserPanel" is cancelled; other items may still
            // float.
            if (e.DockOperation == DockOperation.Float && e.Item.Name == "WebBrowserPanel")
            {
                e.Cancel = true;
            }
        }

        private const int WM_DPICHANGED = 0x02E0;

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_DPICHANGED)
            {

                // WM_DPICHANGED packs the new DPI in wParam, X in the low 16 bits and Y in the
                // high 16 bits.
                var dpiX = wParam.ToInt32() & 0xFFFF;
                var dpiY = (wParam.ToInt32() >> 16) & 0xFFFF;

                AdjustLayoutForDpi(dpiX, dpiY);
            }

            // handled is never set, so the message still reaches default processing.
            return IntPtr.Zero;
        }

        private void AdjustLayoutForDpi(int dpiX, int dpiY)
        {
            // Only the X DPI is used, relative to 96. At 144 DPI the factor is 1.5, and at 96 it
            // is 1.0.
            double scaleFactor = dpiX / 96.0;

            WebBrowserMapView.LayoutTransform = new ScaleTransform(scaleFactor, scaleFactor);

            // The map view gets its own transform, and each FrameworkElement among the view's
            // logical children gets one too.
            foreach (var child in LogicalTreeHelper.GetChildren(this))
            {
                if (child is FrameworkElement element)
                {
                    element.LayoutTransform = new ScaleTransform(scaleFactor, scaleFactor);
                }
            }
        }
        #endregion Property Handlers

        #region IGeocoderView Implementation
        /// <summary>
        /// Backed by DataContext, so it returns null when the DataContext is something else.
        /// </summary>
        public GeocoderViewModel ViewModel
        {
            get { return DataContext as GeocoderViewModel; }
            set { DataContext = value; }
        }
        #endregion IGeocoderView Implementation

        #region IWorkspaceView Implementation
        public bool? IsLocked
        {
            get
            {
                return default(bool?);//We are using the IWorkspaceView IsLocked as a tri state variable.
            }
        }

        #region Default Settings Implementation
        public bool AllowRestoreDefaultLayout
        {
            get { return true; }
        }

        public void RestoreDefaultLayout()
        {
            if (!string.IsNullOrEmpty(_defaultlayoutXML))
            {
                GeocoderDockLayoutManager.Deserialize(_defaultlayoutXML);


                // The view's AutoHideGroup is added back only if it is missing, so it is never
                // added twice.
                if (!GeocoderDockLayoutManager.AutoHideGroups.Contains(this.AutoHideGroup))
                {
                    GeocoderDockLayoutManager.AutoHideGroups.Add(this.AutoHideGroup);
                }
            }
        }
        #endregion Default Settings Implementation


        public bool InitiallyFloating { get; set; }

        public void OnActivate()
        {

        }

        public string ConfigurationData
        {
            get { return string.Empty; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }
        public bool ExcludeFromPerspectives { get; set; }

        public void Initialize(object parameter)
        {
            // All layout work runs in this callback at Loaded dispatcher priority, once the
            // docking items exist.
            ThreadHelper.RunOnUI(DispatcherPriority.Loaded, () =>
            {
                // hide the web search tab and the candidate panels if the feature isn't purchased
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.UkMaps))
                {
                    TabControl.HideTabItem(WebSearchTab, true);
                    GeocoderDockLayoutManager.DockController.Hide(POICandidatePanel, System.Windows.Controls.Dock.Bottom);
                    GeocoderDockLayoutManager.DockController.Hide(HereCandidatePanel, System.Windows.Controls.Dock.Bottom);
                    GeocoderDockLayoutManager.DockController.Hide(TomTomCandidatePanel, System.Windows.Controls.Dock.Bottom);
                    GeocoderDockLayoutManager.DockController.Hide(BingCandidatePanel, System.Windows.Controls.Dock.Bottom);
                }

                // The default is captured before the saved layout is applied, so it holds the XAML
                // layout with any purchase-based hiding already done.
                _defaultlayoutXML = GeocoderDockLayoutManager.Serialize();
                GeocoderDockLayoutManager.Deserialize(_viewSettings.LayoutXML);

                // True when any floating group holds a tabbed or layout group.
                var panelsRemoved =
                    GeocoderDockLayoutManager
                    .FloatGroups.Any(floatGroup =>
                        floatGroup.Items.OfType<TabbedGroup>().Any() ||
                        floatGroup.Items.OfType<LayoutGroup>().Any()
                    );

                var webControlRemoved =
                    GeocoderDockLayoutManager
                    .FloatGroups.Any(
                       floatGroup => floatGroup.Items.Any(
                             panel => panel.Name == "WebMapViewPanel" || panel.Name == "WebSeachViewPanel"
                      )
                   );

                // True when any auto-hide group holds at least one item.
                var unDeserializedMessage =
                    GeocoderDockLayoutManager
                    .AutoHideGroups.Any(
                        group => group.Items.Any()
                   );

                var allPanelsClosed =
                      BatchGeocoderCandidatePanel.AllowHide ||
                      POICandidatePanel.AllowHide ||
                      HereCandidatePanel.AllowHide ||
                      TomTomCandidatePanel.AllowHide ||
                      BingCandidatePanel.AllowHide;

                // True when a closed panel is anything other than these three candidate panels, or
                // when all three are closed. For example, if only one of the three is closed and
                // nothing else is, the result is false.
                var closedPanelsExist =
                    GeocoderDockLayoutManager
                   .ClosedPanels.Any(
                        panel =>
                        !panel.Name.Equals(TomTomCandidatePanel.Name) &&
                        !panel.Name.Equals(HereCandidatePanel.Name) &&
                        !panel.Name.Equals(BingCandidatePanel.Name)

                   )

                    ||
                bool.Parse(GeocoderDockLayoutManager
                   .ClosedPanels.Any(
                        panel =>
                        panel.Name.Equals(TomTomCandidatePanel.Name)
                   ).ToString()) &&
                bool.Parse(GeocoderDockLayoutManager
                   .ClosedPanels.Any(
                        panel =>
                        panel.Name.Equals(HereCandidatePanel.Name)
                   ).ToString()) &&
                bool.Parse(GeocoderDockLayoutManager
                   .ClosedPanels.Any(
                        panel =>
                        panel.Name.Equals(BingCandidatePanel.Name)
                   ).ToString());


                // Any true entry reverts to the default layout.
                var errors = new[] { panelsRemoved, unDeserializedMessage, closedPanelsExist, webControlRemoved, allPanelsClosed, 
                    (TomTomCandidatePanel.AllowHide ||
                    HereCandidatePanel.AllowHide ||
                    BingCandidatePanel.AllowHide
                    )
                };
                var foundErrors = errors.Contains(true);

                if (foundErrors)
                {
                    // Only these two conditions show an error to the user; the other checks revert
                    // the layout without a message.
                    if ( panelsRemoved || closedPanelsExist)
                        ServiceLocator.Current.GetInstance<IUserMessageService>().ShowErrorMessage(ProjectResources.ErrorRestoringLayoutMessage, ProjectResources.ErrorRestoringLayoutCaption);

                    GeocoderDockLayoutManager.Deserialize(_defaultlayoutXML);
                }

                // A Size parameter marks the view as opening floating at that size. This is set
                // inside the deferred callback.
                if (parameter is Size)
                {
                    InitiallyFloating = true;
                    InitialFloatSize = (Size)parameter;
                }
            });
        }

        public void DuplicateView()
        {

        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        /// <summary>
        /// The parameter is ignored. The result is true when viewType is this class or one of its
        /// base types or interfaces, for example typeof(IGeocoderView).
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            return viewType.IsAssignableFrom(this.GetType());
        }

        public event System.EventHandler RequestBringToFront;
        public void BringToFront(object parameter)
        {
            // The event is raised only when it has subscribers, and the parameter is not passed
            // on.
            if (RequestBringToFront != null)
                RequestBringToFront(this, new System.EventArgs());
        }

        public Size InitialFloatSize { get; set; }
        #endregion


        #region ICloseableView Implementation
        public override void Close()
        {
            // The layout is serialized first, while the layout manager and its panels are still
            // intact, because it is disposed further down.
            _viewSettings.LayoutXML = GeocoderDockLayoutManager.Serialize();

            if (_statusService != null)
            {
                _statusService.UnregisterView(this);
            }

            WebBrowserMapView.Close();
            WebSearchView.Close();
            GeocoderLocationListView.Close();
            PoiCandidateListView.Close();
            BatchGeocoderCandidateListView.Close();
            HereGeocoderCandidateListView.Close();
            TomTomGeocoderCandidateListView.Close();
            BingGeocoderCandidateListView.Close();
            CurrentServiceLocationListView.Close();
            GeocoderDockLayoutManager.Dispose();

            base.Close();

            // The view model is disposed last, after the children and the base view have closed.
            if (ViewModel != null)
                ViewModel.Dispose();
        }
        #endregion ICloseableView Implementation
    }
}
