using System.ComponentModel;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public partial class TerritoryEditView : IStandardEntityView<Common.Core.Models.Territory>
    {
        private RouteEditViewSettings _settings;
        private IUnityContainer _container;

        public TerritoryEditView()
        {
            // Outside design mode the settings come from the container; in the designer _settings
            // stays null.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var manifestPersistableSettings = _container.Resolve<ManifestPersistableSettings>();
                _settings = manifestPersistableSettings.RouteEditViewSettings;
            }
            InitializeComponent();
            IsStandardDescribable = true;
            // Restore runs on every DataContext change and save runs on unload, so the stored keys
            // follow the last bound view model.
            DataContextChanged += RouteEditView_DataContextChanged;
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
            // A missing DataContext or one of another type returns without changing anything.
            TerritoryViewModel vm = ViewModel as TerritoryViewModel;

            if (vm == null)
            {
                return;
            }

            // Keys are restored only when the saved session matches the current planning session,
            // so a pass saved under another session is never applied.
            if (_settings.SessionEntityKey == PlanningSessionContext.GetCurrentSessionKey())
            {
                vm.SetSessionAndPassKeys(_settings.SessionEntityKey, _settings.PassEntityKey);
            }
        }

        private void SaveLayout()
        {
            TerritoryViewModel vm = ViewModel as TerritoryViewModel;

            // Each key is written only when its object is present; a null session or pass leaves
            // the previously saved key in place.
            if (vm != null && vm.RoutingSession != null)
            {
                _settings.SessionEntityKey = vm.RoutingSession.EntityKey;
            }

            if (vm != null && vm.CreateTerritoriesPass != null)
            {
                _settings.PassEntityKey = vm.CreateTerritoriesPass.EntityKey;
            }
        }

        #region IStandardEntityView<Territory> Members

        /// <summary>
        /// The view model of the Territory that is getting edited in the detail view
        /// </summary>
        public IEntityViewModel<Common.Core.Models.Territory> ViewModel
        {
            get { return this.DataContext as IEntityViewModel<Common.Core.Models.Territory>; }
        }


        /// <summary>
        /// Identifies whether the view in question is IStandardDescribable 
        /// or not. If it is IStandardDescribable, the Properties window
        /// will try to find the values for the IStandardDescribable 
        /// properties to display in the Properties window.
        /// </summary>
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Identifies the user visible name for the primary
        /// property of the entity being edit
        /// </summary>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// Identifies whether the identifier caption for the entity being edited should
        /// be displayed or not.  If this property is false then the identifier caption
        /// control is hidden.
        /// </summary>
        public bool IsIdentifierVisible
        {
            // Always true, so the identifier caption control is never hidden.
            get { return true; }
        }

        #endregion

        public void SelectDefaultTab()
        {
            // An empty tab control has no index 0 to select.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DevExpress.Xpf.Core.DXTabControl TabControl
        {
            get { return tabControl; }
        }
    }
}
