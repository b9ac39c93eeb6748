/*
 * Code-behind for a workspace view of matrix build job status. The constructor registers the view
 * with the application status service, attaches the injected view model and asks it for the job
 * status. Bringing the view to the front repeats that status request before raising
 * RequestBringToFront. Close unregisters from the status service and disposes the view model
 * before the base close runs, so registration and disposal pair up over the view's lifetime.
 */
using System;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    /// <summary>
    /// Interaction logic for BuildMatrixView.xaml
    /// </summary>
    public partial class BuildMatrixView : Foundation.Views.BaseView, IWorkspaceView, IViewActivationAware, ICloseableView
    {
        private readonly IApplicationStatusService _statusService;

        public BuildMatrixView(BuildMatrixViewModel viewModel, 
            IApplicationStatusService statusService)
        {
            InitializeComponent();
            _statusService = statusService;
            _statusService.RegisterView(this, true);

            ViewModel = viewModel;
            // ViewModel reads DataContext, so it must be assigned first or this call would
            // dereference null.
            ViewModel.RetrieveJobStatus();
        }

        public BuildMatrixViewModel ViewModel
        {
            get { return DataContext as BuildMatrixViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Always null for this view.
        /// </summary>
        public bool? IsLocked
        {
            get { return null; }
        }

        public bool CompareViews(Type viewType, object parameter)
        {
            // True when the requested type is this view's own type or a base type or interface of
            // it, such as IWorkspaceView.
            if (viewType.IsAssignableFrom(GetType()))
            {
                return true;
            }
            return false;
        }

        public event EventHandler RequestBringToFront;

        public void BringToFront(object parameter)
        {
            // The parameter is passed on, but Initialize ignores it and only refreshes the job
            // status.
            Initialize(parameter);

            // The null check skips raising the event when nothing has subscribed, which would
            // otherwise throw.
            if (RequestBringToFront != null)
            {
                RequestBringToFront(this, new EventArgs());
            }
        }

        public void Initialize(object parameter)
        {
            ViewModel.RetrieveJobStatus();
        }

        public void DuplicateView()
        {
            // Currently neither allowed nor implemented.
        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
            // Currently neither allowed nor implemented.
        }

        public void OnActivate()
        {
        }

        public string ConfigurationData { get; private set; }

        public WorkspaceViewPerspective Perspective { get; set; }

        public bool InitiallyFloating { get; set; }

        public Size InitialFloatSize { get; set; }

        public bool ExcludeFromPerspectives { get; set; }

        public override void Close()
        {
            // The view leaves the status service before its view model is disposed, and base.Close
            // runs last.
            _statusService.UnregisterView(this);
            ViewModel.Dispose();
            base.Close();
        }
    }
}
