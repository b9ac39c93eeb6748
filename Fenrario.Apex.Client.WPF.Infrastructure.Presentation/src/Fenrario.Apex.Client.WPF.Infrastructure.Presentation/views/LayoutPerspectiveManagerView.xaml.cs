/*
 * Code-behind that pulls its services and view model from the Unity container behind
 * ServiceLocator.Current, registers itself with the application status service, and schedules the
 * view model's loading of layout perspectives for when the application is idle. The button
 * handlers switch the New and Cancel buttons to show whether a new perspective is being entered.
 * Errors collected by the view model are shown as deferred error messages and then cleared, once
 * at construction and again on each combo box selection change. Closing the view unregisters it
 * from the status service.
 */
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for LayoutPerspectiveManagerView.xaml
    /// </summary>
    public partial class LayoutPerspectiveManagerView : BaseView, ILayoutPerspectiveManagerView
    {
        #region Constructor

        private readonly IUnityContainer _container;
        private readonly IUserMessageService _userMessageService;
        private IApplicationStatusService _statusService;

        public LayoutPerspectiveManagerView()
        {
            // The constructor takes no parameters, so ServiceLocator.Current must already be
            // configured when this view is created.
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _userMessageService = _container.Resolve<IUserMessageService>();
            _statusService = _container.Resolve<IApplicationStatusService>();

            // Set before InitializeComponent, so the XAML bindings and HandleErrors below already
            // see the view model.
            ViewModel = _container.Resolve<ILayoutPerspectiveManagerViewModel>();

            // Paired with UnregisterView in Close.
            _statusService.RegisterView(this, true);
            ViewModel.AppStatusService = _statusService;

            // Run query in idle mode, to ensure that any view already added in the RegionManager are fully initialized.
            // Without this, these initial views may not properly report closed when this editor is closed.
            Dispatcher.BeginInvoke(new System.Action(ViewModel.InitializeLayoutPerspectives),
                DispatcherPriority.ApplicationIdle);

            // InitializeLayoutPerspectives is still queued at this point, so any errors it adds
            // are shown later, from ComboBoxEdit_SelectedIndexChanged.
            HandleErrors();

            InitializeComponent();
        }

        public override void Close()
        {
            _statusService.UnregisterView(this);
            base.Close();
        }

        #endregion
        #region Event Handling

        /// <summary>
        /// Enters new-perspective mode: Cancel is shown and enabled, and New is hidden.
        /// btnCancel_Click reverses this.
        /// </summary>
        private void PrepareForNewButtonClickAction()
        {
            btnCancel.Visibility = Visibility.Visible;
            btnCancel.IsEnabled = true;
            btnNew.Visibility = Visibility.Collapsed;
        }

        private void HandleErrors()
        {
            if (ViewModel.Errors != null && ViewModel.Errors.Count > 0)
            {
                ViewModel.Errors.ForEach(error =>
                {
                    // Each message is built with error.Value filling the {0} placeholder. Display
                    // is deferred to Render priority, and each closure holds its own error object,
                    // so the Clear below does not affect the queued messages.
                    Dispatcher.BeginInvoke((System.Action)(() => _userMessageService.ShowErrorMessage(string.Format(error.Message, error.Value),
                        error.Caption, null)), DispatcherPriority.Render);
                });
                // Clearing keeps the same errors from being shown again on the next call.
                ViewModel.Errors.Clear();
            }
        }

        private void ComboBoxEdit_GotFocus(object sender, RoutedEventArgs e)
        {
            DevExpress.Xpf.Editors.ComboBoxEdit comboBoxEdit = sender as DevExpress.Xpf.Editors.ComboBoxEdit;

            // This only acts while a new perspective can be created. Focusing the "new" display
            // text empties the box so a name can be typed. Focusing the default display text
            // behaves like clicking New and also runs the command.
            if (comboBoxEdit != null && ViewModel.NewLayoutPerspectiveCommand.CanExecute(null))
            {
                if (comboBoxEdit.Text == ViewModel.NewLayoutPerspectiveDisplayText)
                {
                    comboBoxEdit.Text = "";
                }
                else if (comboBoxEdit.Text == ViewModel.DefaultLayoutPerspectiveDisplayText)
                {
                    PrepareForNewButtonClickAction();

                    ViewModel.NewLayoutPerspectiveCommand.Execute(null);
                }
            }
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            PrepareForNewButtonClickAction();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            btnNew.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Collapsed;
            btnCancel.IsEnabled = false;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Saving only restores the New button when the view is in new-perspective mode.
            if (btnCancel.Visibility == Visibility.Visible && btnNew.Visibility == Visibility.Collapsed)
            {
                btnNew.Visibility = Visibility.Visible;
                btnCancel.Visibility = Visibility.Collapsed;
            }
        }

        private void ComboBoxEdit_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            // Handled here and not as a property binding to work well with the ViewModel save functionality.
            HandleErrors();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the view model.
        /// </summary>
        public ILayoutPerspectiveManagerViewModel ViewModel
        {
            get { return DataContext as ILayoutPerspectiveManagerViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
