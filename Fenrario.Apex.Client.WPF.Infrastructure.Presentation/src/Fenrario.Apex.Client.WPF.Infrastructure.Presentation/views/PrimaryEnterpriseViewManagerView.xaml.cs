/*
 * Code-behind for the primary enterprise view selector, with New, Edit, Save and Cancel buttons.
 * The constructor pulls the status service and view model from the Unity container through the
 * service locator and registers the view with the status service. It then queues the view model's
 * initial load so it runs after construction. The click handlers switch between two button states:
 * in normal mode New is shown, and while creating or editing Cancel is shown instead. The combo
 * box focus handler refreshes the list and clears the placeholder text for a new entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class PrimaryEnterpriseViewManagerView : BaseView, IPrimaryEnterpriseViewManagerView
    {
        #region Fields
        private readonly IUnityContainer _container;
        private IApplicationStatusService _statusService;

        #endregion

        #region Constructors

        public PrimaryEnterpriseViewManagerView()
        {
            // The container comes from the global service locator because the parameterless
            // constructor is what XAML instantiation uses.
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _statusService = _container.Resolve<IApplicationStatusService>();
            // The view model is assigned before InitializeComponent, so the XAML bindings find
            // their DataContext as soon as they are created.
            ViewModel = _container.Resolve<IPrimaryEnterpriseViewManagerViewModel>();

            _statusService.RegisterView(this);
            // ApplicationIdle priority defers loading the primary enterprise views until the
            // dispatcher has finished higher-priority work such as layout and rendering. This
            // keeps the initial load out of the constructor.
            Dispatcher.BeginInvoke(new Action(ViewModel.InitializePrimaryEnterpriseViews), DispatcherPriority.ApplicationIdle);
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public IPrimaryEnterpriseViewManagerViewModel ViewModel
        {
            get { return DataContext as IPrimaryEnterpriseViewManagerViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Public Methods

        public override void Close()
        {
            base.Close();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Enters the creating state: Cancel becomes visible and enabled, and New is collapsed so
        /// it cannot be pressed again until Cancel or Save restores it.
        /// </summary>
        private void PrepareForNewButtonClickAction()
        {
            btnCancel.Visibility = Visibility.Visible;
            btnCancel.IsEnabled = true;
            btnNew.Visibility = Visibility.Collapsed;
        }

        #endregion
        
        /// <summary>
        /// Each focus refreshes the list first. If a new view can currently be created and the box
        /// shows the view model's placeholder text for a new view, the text is cleared so the user
        /// starts typing on an empty field.
        /// </summary>
        private void ComboBoxEdit_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.RefreshPrimaryEnterpriseViews();

            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit != null)
            {
                if (ViewModel.NewPrimaryEnterpriseViewCommand.CanExecute(null))
                {
                    if (comboBoxEdit.Text == ViewModel.NewPrimaryEnterpriseViewDisplayText)
                    {
                        comboBoxEdit.Text = string.Empty;
                    }
                }
            }
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            PrepareForNewButtonClickAction();
        }

        /// <summary>
        /// Puts the buttons into the same state as the New path, so Cancel and Save treat creating
        /// and editing alike.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            btnCancel.Visibility = Visibility.Visible;
            btnCancel.IsEnabled = true;
            btnNew.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Returns to normal mode. When the view model has no views collection, leftover typed text
        /// is also cleared from the combo box.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            btnNew.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Collapsed;
            btnCancel.IsEnabled = false;
            if (ViewModel.PrimaryEnterpriseViews == null)
            {
                comboBoxEdit.Text = string.Empty;
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Buttons are reset only when Cancel is showing and New is hidden, that is, while a
            // create or edit is in progress. In normal mode a save leaves them as they are.
            if (btnCancel.Visibility == Visibility.Visible && btnNew.Visibility == Visibility.Collapsed)
            {
                btnNew.Visibility = Visibility.Visible;
                btnCancel.Visibility = Visibility.Collapsed;
            }
        }
    }
}
