/*
 * Generic base for entity toolbars. It resolves a view model for the entity type from the service
 * locator and uses it as the DataContext. It then lets subclasses build their buttons and disables
 * the delete button when the current user may not delete that entity type. It can also add a
 * fit-on-map button together with a hidden fit-on-existing-map item wired to the view model's
 * selection.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Xpf.Bars;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Microsoft.Practices.ServiceLocation;
using EntityToolbarResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.EntityToolbar;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public class EntityToolbar<T> : EntityToolbar, IEntityToolbar<T> where T : DomainEntity
    {
        #region Constructors


        public EntityToolbar()
        {
            // Set default properties
            AllowQuickCustomization = DefaultBoolean.True;
            ShowDragWidget = false;
            AllowHide = DefaultBoolean.True;

            // Design mode skips view-model resolution, so ViewModel stays null there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = ServiceLocator.Current.GetInstance<IEntityToolbarViewModel<T>>();
            }

            // This virtual call runs overrides before derived constructors' bodies, but after
            // ViewModel is set.
            InitializeControl();

            // The permission check comes after InitializeControl because that is where the delete
            // button would be created.
            if (!UserPermissions.Current.CanDelete(typeof(T)) && _deleteButton != null)
            {
                _deleteButton.IsEnabled = false;
            }
        }

        #endregion // Constructors


        #region Auxiliary

        public IEntityToolbarViewModel<T> ViewModel
        {
            // Returns null when the DataContext holds anything not implementing the interface.
            get { return DataContext as IEntityToolbarViewModel<T>; }
            set { DataContext = value; }
        }

        protected override void CreateFitOnMapButtons(string buttonName = null)
        {
            _fitOnMapButton = CreateAndAddBarButton(buttonName ?? "FitOnMap",
                EntityToolbarResources.FitOnMapCaption, EntityToolbarResources.PlotImage,
                new KeyGesture(Key.P, ModifierKeys.Control), false, null, "FitOnMapCommand");

            var fitOnExistingMapButton = ServiceLocator.Current.GetInstance<FitOnExistingMapBarItem>();
            fitOnExistingMapButton.IsVisible = false;
            fitOnExistingMapButton.SetBinding(FitOnExistingMapBarItem.DataStoreProperty, "DataStore");

            // Requires a non-null ViewModel. The item uses the view model's SelectedItems
            // collection and subscribes to its changes to follow later selection updates.
            fitOnExistingMapButton.FitOnExistingMapMenuParameters.SelectedEntities = ViewModel.SelectedItems;

            ViewModel.SelectedItems.CollectionChanged += fitOnExistingMapButton.SelectedItems_CollectionChanged;
            ItemLinks.Add(fitOnExistingMapButton);
            _fitOnExistingMapButton = fitOnExistingMapButton;
        }
        #endregion // Auxiliary
    }
}
