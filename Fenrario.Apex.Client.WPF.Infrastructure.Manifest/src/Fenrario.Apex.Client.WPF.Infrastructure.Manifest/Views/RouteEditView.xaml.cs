/*
 * Edits a Route in a tabbed view and keeps the chosen session and pass keys in persisted settings
 * between uses of the view. When the view unloads, SaveLayout copies the view model's session and
 * pass entity keys into RouteEditViewSettings. When the DataContext changes, RestoreLayout hands
 * those keys back to a RouteViewModel, but only if the stored session is the current routing or
 * planning session.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using DevExpress.Xpf.Core;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for RouteEditView.xaml
    /// </summary>
    public partial class RouteEditView : BaseEntityView, IStandardEntityView<Route>, ITabbed
    {
        /// <summary>
        /// Holds the RouteEditViewSettings taken from the resolved ManifestPersistableSettings; it
        /// stays null in design mode.
        /// </summary>
        private readonly RouteEditViewSettings _settings;
        private readonly IUnityContainer _container;

        public RouteEditView()
        {
            // Service resolution is skipped in the designer, which leaves _container and _settings
            // null there.
            bool isInDesignMode = DesignerProperties.GetIsInDesignMode(this);
            if (!isInDesignMode)
            {
                // Setup our settings
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var persistableSettings = _container.Resolve<ManifestPersistableSettings>();

                _settings = persistableSettings.RouteEditViewSettings;
            }
            InitializeComponent();
            IsStandardDescribable = true;
            // Each new DataContext gets the saved keys restored, and unloading writes the current
            // keys back into the settings.
            DataContextChanged +=RouteEditView_DataContextChanged;
            Unloaded += RouteEditView_Unloaded;
        }

        private void RouteEditView_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }

        private void RouteEditView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            RestoreLayout();
        }

        private void RestoreLayout()
        {
            // Only a RouteViewModel can take session and pass keys; a null or different
            // DataContext returns without changes.
            var viewModel = ViewModel as RouteViewModel;
            if (viewModel == null) return;

            // The saved keys are applied only when the saved session key equals the current
            // routing session key or the current planning session key. If it matches neither, the
            // view model keeps whatever keys it already has.
            if (_settings.SessionEntityKey == RoutingSessionContext.GetCurrentSessionKey())
            {
                viewModel.SetSessionAndPassKeys(_settings.SessionEntityKey, _settings.PassEntityKey);
            }
            else if (_settings.SessionEntityKey == PlanningSessionContext.GetCurrentSessionKey())
            {
                viewModel.SetSessionAndPassKeys(_settings.SessionEntityKey, _settings.PassEntityKey);
            }
        }

        private void SaveLayout()
        {
            var viewModel = ViewModel as RouteViewModel;
            // Each key is overwritten only when its source object is set. A view model with a
            // session but no pass therefore stores the new session key next to the previously
            // saved pass key.
            if (viewModel?.RoutingSession != null)
                _settings.SessionEntityKey = viewModel.RoutingSession.EntityKey;
            if (viewModel?.Pass != null)
                _settings.PassEntityKey = viewModel.Pass.EntityKey;
        }

        /// <summary>
        /// Gets the View's ViewModel.
        /// </summary>
        public IEntityViewModel<Route> ViewModel
        {
            // Returns null when the DataContext is unset or is not an IEntityViewModel<Route>.
            get { return DataContext as IEntityViewModel<Route>; }
        }

        /// <summary>
        /// Gets a value indicating whether Describable is selected
        /// </summary>
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Gets the Name caption appropriate to view.
        /// </summary>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the Name identifier should be visible.
        /// </summary>
        public bool IsIdentifierVisible
        {
            get { return true; }
        }

        #region ITabbed members
        /// <summary>
        /// Selects the appropriate default Tab Item.
        /// </summary>
        public void SelectDefaultTab()
        {
            // The guard stops index 0 from being set on an empty tab control.
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }
        #endregion

        #region UI Update Method.
        /// <summary>
        /// Gets the Tab Control within this View.
        /// </summary>
        public DXTabControl TabControl
        {
            get { return tabControl; }
        }
        #endregion
    }
}
