using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Windows.Input;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels {
    /// <summary>
    /// A ViewModel backing a toolbar control associated with one or more <typeparamref name="T"/> presented
    /// within a Manifest surface.
    /// </summary>
    public class EntityToolbarViewModel<T> : BaseViewModel, IEntityToolbarViewModel<T> where T : DomainEntity {
        private readonly IManifestContextMenuActions<T> _contextMenuActions;
        private readonly ICustomLogger _logger;
        
        public EntityToolbarViewModel(IManifestContextMenuActions<T> contextMenuActions, ICustomLogger logger) {
            _contextMenuActions = contextMenuActions;
            _logger = logger;
            // The logger is named after the runtime type, so subclasses log under their own name.
            _logger.SetLoggerName(GetType());

            // SelectedItems starts empty so the commands can read it before any selection is
            // bound.
            SelectedItems = new ObservableCollectionEx<T>();
            EntityActionCommand = new DelegateCommandEx<string>(EntityActionCommandExecute, EntityActionCommandCanExecute, _logger);
            FitOnMapCommand = new DelegateCommandEx<bool>(FitOnMapExecute, FitOnMapCanExecute, _logger);
        }

        #region Properties

        
        public ICommand EntityActionCommand { get; set; }
        public ICommand FitOnMapCommand { get; set; }
        
        #endregion

        #region Action Command methods

        private bool EntityActionCommandCanExecute(string menuItemId) {
            // The menu items are rebuilt from the current selection, parent and focus on every
            // query. An unknown menuItemId yields null, which disables the command.
            var contextMenuItem = _contextMenuActions.GetAllMenuItems(SelectedItems.ToList(), ParentEntity, FocusedItem).FindMenuItem(menuItemId);
            return contextMenuItem != null && contextMenuItem.CanExecute();
        }

        private void EntityActionCommandExecute(string menuItemId) {
            // The items are rebuilt again at execute time, so the action uses the selection as it
            // is now rather than when CanExecute last ran. An unknown id does nothing.
            var contextMenuItem = _contextMenuActions.GetAllMenuItems(SelectedItems.ToList(), ParentEntity, FocusedItem).FindMenuItem(menuItemId);
            if (contextMenuItem != null) contextMenuItem.Execute();
        }

        /// <summary>
        /// Determine whether a map fitting operation is valid.
        /// </summary>
        /// <param name="fitInNewMap">True if we should fit all selected items in a new map tab.</param>
        /// <returns></returns>
        protected virtual bool FitOnMapCanExecute(bool fitInNewMap) {
            // An empty selection disables both variants. fitInNewMap does not affect the result
            // here.
            return SelectedItems.Count > 0;
        }

        /// <summary>
        /// Execute map fitting.
        /// </summary>
        /// <param name="fitInNewMap">True if we should fit the selected items in a new map tab.</param>
        protected virtual void FitOnMapExecute(bool fitInNewMap) {
            // Publish PreviewRequestFitOnMapEvent event for existing route, stop, broken stop info window to close.
            DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Publish(SelectedItems);

            // The preview event is always published before either fit request, so open info
            // windows close before the map moves. DataStore must be assigned before a fit runs,
            // because nothing in this class sets it.
            if (fitInNewMap) {
                DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Publish(SelectedItems);
            } else {
                DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Publish(SelectedItems);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets a reference to the <see cref="IDataStore"/> instance that utilizes the context menu toolbar.
        /// </summary>
        public IDataStore DataStore { get; set; }
        /// <summary>
        /// Gets or sets the collection of selected items in the entity list.
        /// </summary>
        /// <value>
        /// The collection of selected items.
        /// </value>
        public ObservableCollectionEx<T> SelectedItems { get; set; }
        /// <summary>
        /// Gets or sets the item that currently has keyboard focus.
        /// </summary>
        /// <value>
        /// The focused item.
        /// </value>
        public T FocusedItem { get; set; }
        /// <summary>
        /// Gets or sets a reference to the parent entity containing all of 
        /// the <see cref="SelectedItems"/>
        /// </summary>
        /// <value>
        /// The parent entity.
        /// </value>
        public DomainEntity ParentEntity { get; set; }
    }
}
