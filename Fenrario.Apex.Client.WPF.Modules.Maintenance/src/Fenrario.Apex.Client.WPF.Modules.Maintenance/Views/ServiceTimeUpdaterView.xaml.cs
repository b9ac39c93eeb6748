using System;
using System.Windows;
using DevExpress.Xpf.Core;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ServiceTimeUpdaterView.xaml
    /// </summary>
    public partial class ServiceTimeUpdaterView : PurchasableView, IWorkspaceView
    {
        /// <summary>
        /// Registered in the constructor and unregistered in Close. The two calls must stay paired.
        /// </summary>
        private readonly IApplicationStatusService _statusService;
        private readonly IEventAggregator _eventAggregator;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceTimeUpdaterView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="statusService">The StatusService.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public ServiceTimeUpdaterView(ServiceTimeUpdaterViewModel viewModel, IApplicationStatusService statusService, IEventAggregator eventAggregator)
        {
            // XAML elements such as the tab control must exist before the view model can raise
            // ActivateResults against them.
            this.InitializeComponent();

            this._statusService = statusService;
            // The view registers before its view model is attached.
            this._statusService.RegisterView(this, true);

            this.ViewModel = viewModel;
            // When the view model asks for results, the results tab is brought forward.
            this.ViewModel.ActivateResults += this.ActivateResultsHandler;

            this._eventAggregator = eventAggregator;

            // restore the settings after the view has been initialized
            this.ViewModel.RestoreSettings();
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public ServiceTimeUpdaterViewModel ViewModel
        {
            get { return this.DataContext as ServiceTimeUpdaterViewModel; }
            set { this.DataContext = value; }
        }

        #endregion Public Properties

        //      ReSharper disable InconsistentNaming

        #region UI Event Handlers

        /// <summary>
        /// Handles the ActivateResults event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ActivateResultsHandler(object sender, EventArgs e)
        {
            // If no element is named ResultsTab, IndexOf(null) returns -1 and the tab control ends
            // up with no selection.
            var resultsTab = this.FindName("ResultsTab") as DXTabItem;
            this.ServiceTimeUpdaterTabControl.SelectedIndex = this.ServiceTimeUpdaterTabControl.Items.IndexOf(resultsTab);
        }

        #endregion UI Event Handlers

        #region IWorkspaceView Members

        /// <summary>
        /// Gets the value to which a view should be locked.
        /// </summary>
        public bool? IsLocked
        {
            // Null means the view is never locked to a particular value.
            get { return null; }
        }

        /// <summary>
        /// Duplicates the view.
        /// </summary>
        public void DuplicateView()
        {
            
        }

        /// <summary>
        /// Gets a value indicating whether we allow view duplication.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if we allow duplification; otherwise, <c>false</c>.
        /// </value>
        public bool AllowDuplication
        {
            // Duplication is refused, which matches the empty DuplicateView.
            get { return false; }
        }

        /// <summary>
        /// Called when [activate].
        /// </summary>
        public void OnActivate()
        {

        }

        /// <summary>
        /// Gets the configuration data.
        /// </summary>
        /// <value>The configuration data.</value>
        public string ConfigurationData
        {
            get
            {
                // There is no configuration data to persist for this view.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the perspective.
        /// </summary>
        /// <value>The perspective.</value>
        public WorkspaceViewPerspective Perspective { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to exclude the workspace view from the list of perspectives.
        /// </summary>
        /// <value><c>true</c> if module is to be excluded; otherwise, <c>false</c>.</value>
        public bool ExcludeFromPerspectives { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [initially floating].
        /// </summary>
        /// <value><c>true</c> if [initially floating]; otherwise, <c>false</c>.</value>
        public bool InitiallyFloating { get; set; }

        /// <summary>
        /// Gets or sets the initial floatsize.
        /// </summary>
        public System.Windows.Size InitialFloatSize { get; set; }

        #endregion IWorkspaceView Members

        //      ReSharper restore InconsistentNaming

        #region INavigationAware Members

        /// <summary>
        /// Returns true to indicate that this view allows all perspectives to restore default layout.
        /// </summary>
        /// <value></value>
        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        /// <summary>
        /// Default method to restore default layout for navigatable views.
        /// Should be overridden if AllowRestoreDefaultLayout returns true.
        /// </summary>
        public void RestoreDefaultLayout()
        {
        }

        /// <summary>
        /// Compares the given views as specified by the type information and original navigation request.
        /// </summary>
        /// <param name="viewType">Type of the view.</param>
        /// <param name="parameter">The parameter.</param>
        public bool CompareViews(Type viewType, object parameter)
        {
            // The parameter is ignored. Any request for this view's type or one of its base types
            // matches this instance.
            var isMatch = viewType.IsAssignableFrom(this.GetType());

            return isMatch;
        }

        #endregion INavigationAware Members

        #region IViewActivationAware Members

        /// <summary>
        /// Occurs when [request bring to front].
        /// </summary>
        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Requests that this is brought to the front/focussed.
        /// </summary>
        /// <param name="parameter">Optional parameter to setup up the view.</param>
        public void BringToFront(object parameter)
        {
            // Initialize runs before the event, so subscribers see the view already set up for the
            // parameter.
            this.Initialize(parameter);

            // With no subscribers the request is simply dropped.
            if (null != this.RequestBringToFront)
            {
                this.RequestBringToFront(this, new EventArgs());
            }
        }

        /// <summary>
        /// Initializes the view with the given parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void Initialize(object parameter)
        {
        }
        #endregion IViewActivationAware Members

        /// <summary>
        /// Explicitly called to Close the view.
        /// </summary>
        public override void Close()
        {
            // The base closes first. Then the view model is disposed and the registration made in
            // the constructor is released.
            base.Close();

            this.ViewModel.Dispose();
            this._statusService.UnregisterView(this);
        }
    }
}
