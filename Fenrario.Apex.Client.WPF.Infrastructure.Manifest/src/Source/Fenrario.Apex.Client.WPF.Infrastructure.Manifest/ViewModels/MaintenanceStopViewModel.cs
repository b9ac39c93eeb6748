#region Usings

using System;
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Dialog view model for one maintenance stop. Edited values live in BaseViewModel and are
    /// copied onto the entity only when saving.
    /// </summary>
    public class MaintenanceStopViewModel : EntityViewModel<MaintenanceStop>, IDialogViewModel
    {
        #region Private Member Variables

        Route _route;

        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _logger;
        private Stop _associatedStop;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor for maintenance stop view model
        /// </summary>
        /// <param name="routeManipulationService"></param>
        /// <param name="routeTemplateManipulationService"></param>
        /// <param name="customLogger"></param>
        public MaintenanceStopViewModel(IRouteManipulationService routeManipulationService,
                                      IRouteTemplateManipulationService routeTemplateManipulationService,
                                      ICustomLogger customLogger)
        {
            _logger = customLogger;
            _logger.SetLoggerName(GetType());

            _routeManipulationService = routeManipulationService;
            // BaseViewModel must exist before the commands are built, because the save command's
            // can-execute reads it.
            BaseViewModel = new MaintenanceStopBaseViewModel(_routeManipulationService, routeTemplateManipulationService, customLogger);

            SaveCommand = new DelegateCommandEx(SaveMaintenanceStopExecute, CanSaveMaintenanceStopExecute, _logger, true);
            // Both view models expose the same command instance, so the save button's enabled
            // state follows CanSave wherever it is bound.
            BaseViewModel.SaveCommand = SaveCommand;

            Close = new DelegateCommandEx(CancelMaintenanceStopEditExecute, CanCancelMaintenanceStopEditExecute, _logger, true);
        }

        #endregion Construction

        #region Public Members

        /// <summary>
        /// Gets or sets the maintenance stop view model.
        /// </summary>        
        public MaintenanceStopBaseViewModel BaseViewModel { get; set; }

        /// <summary>
        /// Gets the command to save the maintenance stop
        /// </summary>
        public System.Windows.Input.ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Gets or sets the cancel command
        /// </summary>
        public System.Windows.Input.ICommand Close { get; private set; }


        /// <summary>
        /// Event Raised When the maintenance stop request to be closed
        /// </summary>
        public event Action<object> RequestClose;

        /// <summary>
        /// Gets or sets the maintenance stop
        /// </summary>
        public MaintenanceStop MaintenanceStop { get; set; }

        /// <summary>
        /// Gets or sets the associated service stop
        /// </summary>
        public Stop AssociatedStop
        {
            get { return _associatedStop; }
            set
            {
                if (!Equals(_associatedStop, value))
                {
                    _associatedStop = value;

                    if (BaseViewModel != null)
                    {
                        // The key is read from the new value directly, so only a non-null stop is
                        // expected once BaseViewModel exists.
                        BaseViewModel.AssociatedStopEntityKey = _associatedStop.EntityKey;
                    }
                }
            }
        }

        #endregion Public Members

        #region Private Functions

        /// <summary>
        /// Determines if the maintenance stop property edits can be closed
        /// </summary>
        /// <param name="o">The object that is attempting to close</param>
        /// <returns>true if closing, else false</returns>
        private bool CanCancelMaintenanceStopEditExecute(object o)
        {
            return true;
        }

        /// <summary>
        /// Forces the maintenance stop property edits to close
        /// </summary>
        /// <param name="o">The object that is closing</param>
        private void CancelMaintenanceStopEditExecute(object o)
        {
            FireRequestClose(o);
        }

        /// <summary>
        /// Determines if the maintenance stop can be saved
        /// </summary>
        /// <param name="o">The object that is attempting to close</param>
        /// <returns>true if can be saved, false otherwise</returns>
        private bool CanSaveMaintenanceStopExecute(object o)
        {
            return BaseViewModel.CanSave();
        }

        /// <summary>
        /// Saves the maintenance stop
        /// </summary>
        /// <param name="o">The object that is saving</param>
        private void SaveMaintenanceStopExecute(object o)
        {
            var item = MaintenanceStop;
            // PrepareItem copies the edited values onto the held MaintenanceStop instance before
            // it is passed to the service.
            PrepareItem(ref item);

            // New stops are inserted next to the associated stop. Existing ones are updated in
            // place.
            if (BaseViewModel.IsNew)
            {
                _routeManipulationService.InsertMaintenanceStop(AssociatedStop, item);
            }
            else
            {
                _routeManipulationService.UpdateMaintenanceStop(item);
            }

            // Closing also disposes this view model, so nothing should use it after a save.
            FireRequestClose(o);
        }

        private void FireRequestClose(object o)
        {
            // Subscribers are notified before Dispose so they can still read this view model.
            // Dispose runs even when there is no subscriber.
            if (RequestClose != null)
                RequestClose(o);
            Dispose();
        }

        #endregion Private Functions
        #region Public Functions

        /// <summary>
        /// Fills in the form for a given maintenance stop
        /// </summary>
        /// <param name="item">The maintenance stop to populate</param>
        public override void Populate(MaintenanceStop item, Presentation.Interfaces.EntityEditState editState, System.Collections.ObjectModel.Collection<MaintenanceStop> existingEntities = null)
        {
            // Assign existing item to local member.
            base.Populate(item, editState, existingEntities);
            // Both item and item.MaintenanceLocation must be non-null, because the location is
            // dereferenced below.
            MaintenanceStop = item;

            BaseViewModel.Index = item.Index;
            BaseViewModel.State = item.State;

            // Maintenance Location
            BaseViewModel.SelectedMaintenanceLocation = item.MaintenanceLocation;
            BaseViewModel.SelectedMaintenanceLocation.Contact = item.MaintenanceLocation.Contact;
            BaseViewModel.SelectedMaintenanceLocation.AlternateContact = item.MaintenanceLocation.AlternateContact;
            BaseViewModel.SelectedMaintenanceLocation.AlternatePhoneNumber = item.MaintenanceLocation.AlternatePhoneNumber;
            BaseViewModel.SelectedMaintenanceLocation.PhoneNumber = item.MaintenanceLocation.PhoneNumber;

            // The route is kept only so PrepareItem can write it back unchanged.
            _route = item.Route;
    
            // Edit Mode
            if (editState == Presentation.Interfaces.EntityEditState.New)
            {
                BaseViewModel.IsNew = true;
                // A new stop starts with zero duration. An existing stop with no planned duration
                // also shows zero through GetValueOrDefault.
                BaseViewModel.Duration = TimeSpan.Zero;
                TitleInfo.Title = ProjectResources.InsertMaintenanceStopCaption;
            }
            else
            {
                TitleInfo.Title = ProjectResources.EditMaintenanceStopTitle;
                BaseViewModel.Duration = item.PlannedDuration.GetValueOrDefault(); ;
            }

            // Populating directly local property will cause that the HasUnsavedChanges property should be set to false too.
            HasUnsavedChanges = false;
        }
        public override void PrepareItem(ref MaintenanceStop item)
        {
            base.PrepareItem(ref item);

            item.Index = BaseViewModel.Index;
            item.PlannedDuration = BaseViewModel.Duration;
            item.State = BaseViewModel.State;
            item.TravelTimeTo = BaseViewModel.TravelTimeTo;
            item.Route = _route;

            // A selected location is required here. Save is enabled only when CanSave finds a
            // location with a positive key. The same object is set as both MaintenanceLocation and
            // Location.
            item.MaintenanceLocationEntityKey = BaseViewModel.SelectedMaintenanceLocation.EntityKey;
            item.MaintenanceLocation = BaseViewModel.SelectedMaintenanceLocation;
            item.Location = BaseViewModel.SelectedMaintenanceLocation;

            // Populating directly local property will cause that the HasUnsavedChanges property should be set to false too.
            HasUnsavedChanges = false;
        }

        #endregion // Public Functions

        public override ValidationResult Validate()
        {
            return null;
        }

    }
}
