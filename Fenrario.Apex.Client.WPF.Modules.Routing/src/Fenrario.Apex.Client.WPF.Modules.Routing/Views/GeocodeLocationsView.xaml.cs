using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    ///   Interaction logic for GeocodeLocationsView.xaml
    /// </summary>
    public partial class GeocodeLocationsView : BaseView, IWorkspaceView, ICloseableView
    {
        /// <summary>
        /// The order matters. RetrieveLastJobStatus is called through ViewModel, which reads
        /// DataContext, so the view model must be assigned first.
        /// </summary>
        public GeocodeLocationsView(GeocodeLocationsViewModel viewModel, IApplicationStatusService statusService)
        {
            InitializeComponent();

            _statusService = statusService;
            _statusService.RegisterView(this, true);

            ViewModel = viewModel;
            ViewModel.RetrieveLastJobStatus();
        }

        #region "Inherited Members" 
        public GeocodeLocationsViewModel ViewModel
        {
            get { return DataContext as GeocodeLocationsViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Always null, so this view never reports itself as locked or unlocked.
        /// </summary>
        public bool? IsLocked
        {
            get { return null; }
        }

        /// <summary>
        /// This matches when the requested type is this view's own type, a base class or an
        /// interface it implements. For example, a request for IWorkspaceView matches. The
        /// parameter is ignored, and a null viewType throws.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(GetType()))
                return true;

            return false;
        }

        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Initialize runs before the event is raised, so the view model is already populated when
        /// handlers bring the view forward.
        /// </summary>
        public void BringToFront(object parameter)
        {
            Initialize(parameter);

            // Fire event.
            if (RequestBringToFront != null)
            {
                RequestBringToFront(this, new EventArgs());
            }
        }

        /// <summary>
        /// Only these exact list types are accepted. The is checks do not match a
        /// List&lt;Location&gt;, an array, another IEnumerable, or a list of a further-derived
        /// type, since List&lt;T&gt; is invariant. A null or unmatched parameter leaves the view
        /// model untouched. An empty list still reaches Populate, with no items.
        /// </summary>
        public void Initialize(object parameter)
        {
            if (parameter != null)
            {
                if (parameter is List<ServiceLocation>)
                {
                    // Items are copied into a new List<Location> because a List<ServiceLocation>
                    // cannot be passed where a List<Location> is expected. Returning here means
                    // only the first matching branch populates.
                    var locations = new List<Location>();
                    (parameter as List<ServiceLocation>).ForEach(sl => locations.Add(sl));
                    ViewModel.Populate(locations);
                    return;
                }

                if (parameter is List<Depot>)
                {
                    var locations = new List<Location>();
                    (parameter as List<Depot>).ForEach(dpt => locations.Add(dpt));
                    ViewModel.Populate(locations);
                    return;
                }

                if (parameter is List<LayoverLocation>)
                {
                    var locations = new List<Location>();
                    (parameter as List<LayoverLocation>).ForEach(ll => locations.Add(ll));
                    ViewModel.Populate(locations);
                    return;
                }
                
                if (parameter is List<MaintenanceLocation>)
                {
                    var locations = new List<Location>();
                    (parameter as List<MaintenanceLocation>).ForEach(ll => locations.Add(ll));
                    ViewModel.Populate(locations);
                    return;
                }

                if (parameter is List<LandmarkLocation>)
                {
                    var locations = new List<Location>();
                    (parameter as List<LandmarkLocation>).ForEach(ll => locations.Add(ll));
                    ViewModel.Populate(locations);
                    return;
                }
            }
        }

        /// <summary>
        /// Does nothing, consistent with AllowDuplication returning false.
        /// </summary>
        public void DuplicateView()
        {
            return;
        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        /// <summary>
        /// Always false, and RestoreDefaultLayout below does nothing.
        /// </summary>
        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
            return;
        }

        public void OnActivate()
        {
        }

        /// <summary>
        /// Gets the configuration data for this view.
        /// </summary>
        public string ConfigurationData
        {
            get;
            private set;
        }

        /// <summary>
        /// Whether the perspective-based docking system should automatically create
        /// this view if it doesn't already exist when that view should be added 
        /// to a perspective.
        /// </summary>
        /// <remarks>
        /// If <see cref="ExcludeFromPerspectives"/> is true, then <see cref="Perspective"/>
        /// will not be used.  Otherwise this property essentially controls whether this
        /// is a 'singleton' view or not.  (If there is more than one instance of this 
        /// view at any point, it will be excluded from perspective rebuilding).
        /// </remarks>
        public Infrastructure.Core.Perspectives.WorkspaceViewPerspective Perspective
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether the perspective-based docking system should
        /// create this workspace view as a floating window when initially added to a
        /// perspective.
        /// </summary>
        /// <remarks>
        /// This property is only relevant if <see cref="ExcludeFromPerspectives"/> is false.
        /// </remarks>
        public bool InitiallyFloating
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the initial float size.
        /// </summary>
        /// <remarks>
        /// This property is only relevant if <see cref="InitiallyFloating"/> is
        /// true.
        /// </remarks>
        public Size InitialFloatSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether the perspecitve-based docking system should
        /// exclude this view from all perspectives.
        /// </summary>
        /// <remarks>
        /// If true, <see cref="InitiallyFloating"/> and <see cref="Perspective"/> will
        /// not be used, regardless of whatthey are set to.
        /// </remarks>
        public bool ExcludeFromPerspectives
        {
            get;
            set;
        }

        #endregion
        
        /// <summary>
        /// Unlike the dialogs in this module, this view unregisters and disposes its view model
        /// before base.Close runs.
        /// </summary>
        public override void Close()
        {
            _statusService.UnregisterView(this);

            ViewModel.Dispose();

            base.Close();
        }

        #region private members
        private IApplicationStatusService _statusService;
        #endregion
    }

}
