/*
 * Drives the dialog that adds or edits a mid-route depot stop. Populate copies the entity into the
 * view properties and picks a starting depot, the commands gate and run the save, and PrepareItem
 * writes the properties back onto an entity. Saving hands the add or update to the route
 * manipulation service on a background thread, then raises RequestClose and disposes the view
 * model; cancelling only closes. IsNew is set in Populate and chooses between add and update, so
 * Populate must run before the commands are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Represents an EntityViewModel for the MidRouteDepotStop entity.
    /// </summary>
    public partial class MidRouteDepotStopViewModel : EntityViewModel<MidRouteDepotStop>, IDialogViewModel
    {
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _logger;

        private LoadAction _loadAction;
        private TimeSpan? _reloadTimeOverride;
        private Depot _depot;
    	private bool _isCancelled;
    	private bool _overrideReloadServiceTime;

        /// <summary>
        /// Constructor for MidRouteDepotStopViewModel.
        /// </summary>
        public MidRouteDepotStopViewModel(IUnityContainer container, IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;

            _logger = customLogger;
            // The logger is named after the runtime type and is handed to both commands.
            _logger.SetLoggerName(GetType());
            SaveCommand = new DelegateCommandEx(SaveReloadExecute, CanSaveReloadExecute, _logger);
            Close = new DelegateCommandEx(CancelReloadEditExecute, CanCancelReloadEditExecute, _logger);
            LoadActions = new ObservableCollection<KeyValuePair<LoadAction, string>>();
            // Every LoadAction value, in the order Enum.GetValues returns them, is paired with its
            // localized text so the dialog can bind the enum to display names.
            foreach (LoadAction action in Enum.GetValues(typeof (LoadAction)))
            {
                LoadActions.Add(new KeyValuePair<LoadAction, string>(action, action.ToLocalizedString()));
            }
            // A new stop is placed inline unless a caller sets PlacementPosition before saving.
            PlacementPosition = OnStopPlacement.Position.Inline;
        }

        private bool CanCancelReloadEditExecute(object o)
        {
            return true;
        }

        private void CancelReloadEditExecute(object o)
        {
            FireRequestClose(o);
        }

        private bool CanSaveReloadExecute(object o)
        {
            // Save is enabled only when there are pending changes and a depot is chosen. A new
            // stop also needs the stop it is placed against, so IsNew true with a null
            // AssociatedStop gives false, while an edit needs no AssociatedStop.
            return HasUnsavedChanges
                   && Depot != null
                   && (AssociatedStop != null || !IsNew);
        }

        private void SaveReloadExecute(object o)
        {
            // The service call runs in the background and is not awaited, so the dialog closes and
            // disposes at once. The lambda reads the view model's properties when it runs.
            ThreadHelper.RunInBackground(() =>
            {
                if (IsNew)
                {_routeManipulationService.AddMidRouteDepotStop(AssociatedStop, Depot, LoadAction, ReloadTimeOverride, PlacementPosition);}
                else
                {_routeManipulationService.UpdateMidRouteDepotStop(MidRouteDepotStop, Depot, LoadAction, ReloadTimeOverride);}
            });

            FireRequestClose(o);
        }

        /// <summary>
        /// Raises the RequestClose event.
        /// </summary>
        private void FireRequestClose(object o)
        {
            // Listeners are notified before Dispose, so they still see the view model intact.
            if (RequestClose != null)
            {
                RequestClose(o);
            }

            Dispose();
        }

        /// <summary>
        /// Populates the view model with data.
        /// </summary>
        /// <param name="item"><see cref="MidRouteDepotStop"/> item.</param>
        /// <param name="editState">Edit state of the view.</param>
        /// <param name="existingEntities">Collection containing the existing <see cref="MidRouteDepotStop"/> objects</param>
        /// <remarks>If populating a child view, ensure any entity collections are populated BEFORE calling the base method.</remarks>
        public override void Populate(MidRouteDepotStop item, EntityEditState editState, Collection<MidRouteDepotStop> existingEntities = null)
        {
            // The base population runs first, then the entity is kept so that an update can target
            // it.
            base.Populate(item, editState, existingEntities);
    		MidRouteDepotStop = item;
    	
            LoadAction = item.LoadAction;
            ReloadTimeOverride = item.ReloadTimeOverride;
            // A new stop starts with no override and takes its depot from the route's origin. It
            // falls back to the region's default depot when the route or its origin is missing.
            if (editState == EntityEditState.New)
            {
                IsNew = true;
                OverrideReloadServiceTime = false;

                if (item.Route != null && item.Route.OriginDepot != null)
                {
                    Depot = item.Route.OriginDepot;
                }
                else
                {
                    Depot = EntityLookupTool.LookupEntityByKey<Depot>(SingleRegionContext.Current.Region.Defaults.DepotEntityKey);
                }
            }
            else
            {
                // An existing stop keeps its own depot, turns the override on only if a time is
                // stored, and starts with no unsaved changes.
                Depot = item.Depot;
                OverrideReloadServiceTime = item.ReloadTimeOverride.HasValue;
                HasUnsavedChanges = false;
            }
            IsCancelled = item.IsCancelled;
        }

        /// <summary>
        /// Prepares a given item for saving by syncing it with specific information from the current view
        /// </summary>
        /// <param name="item">item</param>
        public override void PrepareItem(ref MidRouteDepotStop item)
        {
            base.PrepareItem(ref item);
            // The depot key is written only when a depot is chosen, so a null depot leaves the
            // item's existing key in place.
            item.LoadAction = LoadAction;
            item.ReloadTimeOverride = ReloadTimeOverride;
            if (Depot != null)
            {
                item.DepotEntityKey = Depot.EntityKey;
            }
            HasUnsavedChanges = false;
        }

        #region Dialog Functionality
        /// <summary>
        /// Validates the view model.
        /// </summary>
        /// <returns>Always null.</returns>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            return null;
        }

        #endregion
    }
}
