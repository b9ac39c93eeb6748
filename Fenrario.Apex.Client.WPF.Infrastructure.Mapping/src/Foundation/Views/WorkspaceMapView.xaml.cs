using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for WorkspaceMapView.xaml
    /// </summary>
    public partial class WorkspaceMapView : BaseView, IWorkspaceView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceMapView"/> class.
        /// </summary>
        public WorkspaceMapView(WorkspaceMapViewModel viewModel)
        {
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads resolve against this view model immediately.
            ViewModel = viewModel;

            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        /// <value>The ViewModel.</value>
        public WorkspaceMapViewModel ViewModel
        {
            get
            {
                return DataContext as WorkspaceMapViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        #region IWorkspaceView implementation

        /// <summary>
        /// Gets the locked state of the view; always null.
        /// </summary>
        public Nullable<bool> IsLocked
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is floating view.
        /// </summary>
        /// <value>
        /// <c>true</c> if [is floating]; otherwise, <c>false</c>.
        /// </value>
        public bool InitiallyFloating { get; set; }

        /// <summary>
        /// Called whenever the containing tab is activated.
        /// </summary>
        public void OnActivate()
        {
        }

        public string ConfigurationData
        {
            get
            {
                // This view always reports empty configuration data.
                return "";
            }
        }

        /// <summary>
        /// Perspective assigned to this view or null to ignore perspectives for this view.
        /// </summary>
        public WorkspaceViewPerspective Perspective { get; set; }

        /// <summary>
        /// If Perspective is not null, set this to true if you want it to not be required in the perspective.
        /// </summary>
        public bool ExcludeFromPerspectives { get; set; }

        /// <summary>
        /// The parameter is ignored.
        /// </summary>
        public void Initialize(object parameter)
        {
        }
        #endregion

        #region IRegionView Implementation

        /// <summary>
        /// Event raised when a request is made to bring the view to the front.
        /// </summary>
        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Called when a should try to bring itself to front.
        /// </summary>
        /// <param name="parameter">Optional parameter used to assist in disambiguating.</param>
        public void BringToFront(object parameter)
        {
            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs());
        }

        /// <summary>
        /// Gets or sets the initial size of the float window.
        /// </summary>
        /// <value>The initial size of the float window.</value>
        public Size InitialFloatSize { get; set; }

        /// <summary>
        /// Duplicate this view to the active region so that a fresh instance is displayed.
        /// This is useful for document based Views that want their behavior to match that of other IDEs and design tools.
        /// Leave this methods implementation empty or simply return if not implementing a document regions behavior
        /// </summary>
        public void DuplicateView()
        {
            // The duplicate is resolved from the service locator, so whether it is a new instance
            // depends on how WorkspaceMapView is registered. No parameter is passed to the region.
            RegionTool.AddView(ServiceLocator.Current.GetInstance<WorkspaceMapView>(), null);
        }

        /// <summary>
        /// Return true if the WorkspaceMapView can be duplicated.
        /// </summary>
        /// <value><c>true</c> if allow duplication; otherwise, <c>false</c>.</value>
        public bool AllowDuplication
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Compare the view types of the candidate view and this one to determine if they represent the same table.
        /// </summary>
        /// <param name="viewType">Type of the view.</param>
        /// <param name="parameter">Contains the parameter.</param>
        /// <returns>
        ///   <c>true</c> if the Views are the same type; otherwise, <c>false</c>.
        /// </returns>
        public bool CompareViews(Type viewType, object parameter)
        {
            // This is true whenever this view's type is viewType or derives from or implements it.
            // For example, passing BaseView or IWorkspaceView also matches. The parameter is not
            // used.
            return viewType.IsAssignableFrom(this.GetType());
            
        }

        /// <summary>
        /// Return true if and only if this view can be restored to its original defaults.
        /// </summary>
        public bool AllowRestoreDefaultLayout
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reset the layout as designed.
        /// </summary>
        public void RestoreDefaultLayout()
        {
        }
        #endregion
        
        /// <summary>
        /// The order is base view, then map, then view model. ViewModel reads DataContext, so
        /// DataContext must still hold the view model after base.Close for Dispose to be reached.
        /// </summary>
        public override void Close()
        {
            base.Close();

            BaseMapView.Close();
            
            ViewModel.Dispose();
        }
    }
}
