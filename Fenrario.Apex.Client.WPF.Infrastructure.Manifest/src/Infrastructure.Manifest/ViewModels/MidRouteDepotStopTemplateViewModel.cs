namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Windows.Input;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Core.Interfaces;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;

    /// <summary>
    /// Dialog view model for adding or editing a mid-route depot stop on a route template. Save and
    /// cancel both raise RequestClose and then dispose this instance.
    /// </summary>
    public class MidRouteDepotStopTemplateViewModel : EntityViewModel<MidRouteDepotStopTemplate>, IDialogViewModel
    {
        #region Members

        /// <summary>
        /// The depot of the reload
        /// </summary>
        private Depot _depot;

        /// <summary>
        /// Backing field for <see cref="AlwaysCreate"/>.
        /// </summary>
        private bool _alwaysCreate;

        /// <summary>
        /// Backing field for <see cref="LoadAction"/>.
        /// </summary>
        private LoadAction _loadAction;

        /// <summary>
        /// Backing field for <see cref="ReloadTimeOverride"/>.
        /// </summary>
        private TimeSpan? _reloadTimeOverride;

        /// <summary>
        /// Backing field for <see cref="OverrideReloadServiceTime"/>.
        /// </summary>
        private bool _overrideReloadServiceTime;

        /// <summary>
        /// Route Template
        /// </summary>
        private RouteTemplate _routeTemplate;

        private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
        private readonly ICustomLogger _logger;

        #endregion

        #region Lifecycle Members

        public MidRouteDepotStopTemplateViewModel(IUnityContainer container, IRouteTemplateManipulationService routeTemplateManipulationService, ICustomLogger customLogger)
        {
            this._routeTemplateManipulationService = routeTemplateManipulationService;
            this._logger = customLogger;
            // The logger name is set before the commands below receive the logger.
            this._logger.SetLoggerName(this.GetType());

            this.SaveCommand = new DelegateCommandEx(this.SaveReloadTemplateExecute, this.CanSaveReloadTemplateExecute, this._logger, true);
            this.Close = new DelegateCommandEx(this.CancelReloadTemplateEditExecute, this.CanCancelReloadTemplateEditExecute, this._logger, true);

            // One entry per LoadAction value with its localized text, in the order Enum.GetValues
            // returns them (by underlying value).
            this.LoadActions = new ObservableCollection<KeyValuePair<LoadAction, string>>();
            foreach (LoadAction loadAction in Enum.GetValues(typeof(LoadAction)))
            {
                this.LoadActions.Add(new KeyValuePair<LoadAction, string>(loadAction, loadAction.ToLocalizedString()));
            }
        }

        #endregion

        #region Events

        public event Action<object> RequestClose;
        #endregion

        #region Properties

        /// <summary>
        /// Save button's Command
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Cancel button's Command
        /// </summary>
        public ICommand Close { get; private set; }
        
        /// <summary>
        /// LoadActions Collection
        /// </summary>
        public ObservableCollection<KeyValuePair<LoadAction, string>> LoadActions { get; private set; }

        /// <summary>
        /// Setting a non-null depot also refreshes DepotLookupText, even when the depot is
        /// unchanged. DepotLookupText is an auto-property and raises no change notification.
        /// </summary>
        public Depot Depot
        {
            get
            {
                return this._depot;
            }
            set
            {
                if (this._depot != value)
                {
                    this._depot = value;
                    this.OnPropertyChanged("Depot");
                }

                if (value != null)
                {
                    this.DepotLookupText = value.ToString();
                }
                // otherwise DO NOT clear out the search text because of setting depot to null temporarily
            }
        }

        /// <summary>
        /// Gets or sets whether or not to always create a new reload.
        /// </summary>
        public bool AlwaysCreate
        {
            get
            {
                return this._alwaysCreate;
            }
            set
            {
                if (this._alwaysCreate != value)
                {
                    this._alwaysCreate = value;
                    this.OnPropertyChanged("AlwaysCreate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the load action.
        /// </summary>
        /// <value>The load action.</value>
        public LoadAction LoadAction
        {
            get
            {
                return this._loadAction;
            }
            set
            {
                if (this._loadAction != value)
                {
                    this._loadAction = value;
                    this.OnPropertyChanged("LoadAction");
                }
            }
        }

        /// <summary>
        /// Gets or sets the reload time override.
        /// </summary>
        /// <value>The reload time override.</value>
        public TimeSpan? ReloadTimeOverride
        {
            get
            {
                return this._reloadTimeOverride;
            }
            set
            {
                if (this._reloadTimeOverride != value)
                {
                    this._reloadTimeOverride = value;
                    this.OnPropertyChanged("ReloadTimeOverride");
                }
            }
        }

        /// <summary>
        /// Property holding the text of depot lookup textbox.
        /// </summary>
        public string DepotLookupText { get; set; }

        /// <summary>
        /// Set from populate, determines if the stop template is new (for ui control).
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// MidRoute Depot Stop Template to save
        /// </summary>
        public MidRouteDepotStopTemplate MidRouteDepotStopTemplate { get; set; }

        /// <summary>
        /// Use as a quick way to set the reload service time override to reset at midnight or null.
        /// </summary>
        public bool OverrideReloadServiceTime
        {
            get
            {
                return this._overrideReloadServiceTime;
            }
            // Turning the flag off clears ReloadTimeOverride. Turning it on sets a missing
            // override to TimeSpan.Zero and keeps an existing one. For example, 02:30 stays 02:30.
            set
            {
                if (this._overrideReloadServiceTime != value)
                {
                    this._overrideReloadServiceTime = value;

                    if (!this._overrideReloadServiceTime)
                    {
                        this.ReloadTimeOverride = null;
                    }
                    else if (this.ReloadTimeOverride == null)
                    {
                        this.ReloadTimeOverride = TimeSpan.Zero;
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Determines if the user can exit from the edit window.
        /// </summary>
        /// <param name="o">The paramenter passed to the command.</param>
        /// <returns>Whether or not the user can exit from the edit window.</returns>
        private bool CanCancelReloadTemplateEditExecute(object o)
        {
            // UNLIKE most other dialogs the cancel button can always be clicked
            return true;
        }

        /// <summary>
        /// Exits from the edit window.
        /// </summary>
        /// <param name="o">The parameter passed to the command.</param>
        private void CancelReloadTemplateEditExecute(object o)
        {
            this.FireRequestClose(o);
        }

        /// <summary>
        /// Determines if the user can save the depot reload template.
        /// </summary>
        /// <param name="o">The parameter passed to the command.</param>
        /// <returns>Whether or not the user can save the reload template.</returns>
        private bool CanSaveReloadTemplateExecute(object o)
        {
            // Save needs both an edit since Populate or PrepareItem and a chosen depot.
            return (this.HasUnsavedChanges && this.Depot != null);
        }

        /// <summary>
        /// Saves the depot reload template.
        /// </summary>
        /// <param name="o">The parameter passed to the command.</param>
        private void SaveReloadTemplateExecute(object o)
        {
            // IsNew is set only by Populate for the New state. Otherwise it stays false and the
            // template is updated.
            if (this.IsNew)
            {
                this._routeTemplateManipulationService.AddMidRouteDepotStopTemplate(this.MidRouteDepotStopTemplate, this.Depot, this.LoadAction, this.ReloadTimeOverride, this.AlwaysCreate);
            }
            else
            {
                this._routeTemplateManipulationService.UpdateMidRouteDepotStopTemplate(this.MidRouteDepotStopTemplate, this.Depot, this.LoadAction, this.ReloadTimeOverride, this.AlwaysCreate);
            }

            // The dialog closes only after the service call returns. If the call throws, the
            // dialog stays open.
            this.FireRequestClose(o);
        }

        /// <summary>
        /// Fires the request close event, then disposes the view model.
        /// </summary>
        /// <param name="o">The paraMeter passed to the command.</param>
        private void FireRequestClose(object o)
        {
            // Handlers run before Dispose, so they still see a live view model. Dispose runs even
            // with no subscribers.
            if (this.RequestClose != null)
            {
                this.RequestClose(o);
            }
            this.Dispose();
        }

        /// <summary>
        /// Populates the ViewModel with the given stop template.
        /// </summary>
        /// <param name="item">The stop template to populate.</param>
        /// <param name="editState">The edit state of the item.</param>
        /// <param name="existingEntities">List of existing entities.</param>
        public override void Populate(MidRouteDepotStopTemplate item, Presentation.Interfaces.EntityEditState editState, Collection<MidRouteDepotStopTemplate> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);
            this.MidRouteDepotStopTemplate = item;
            // ReloadTimeOverride is assigned before OverrideReloadServiceTime below. That way,
            // turning the flag on keeps the loaded value instead of replacing it with zero.
            this.AlwaysCreate = item.AlwaysCreate;
            this.LoadAction = item.LoadAction;
            this.ReloadTimeOverride = item.ReloadTimeOverride;
            this._routeTemplate = item.RouteTemplate;

            if (editState == Presentation.Interfaces.EntityEditState.New)
            {
                this.IsNew = true;

                // Only changes something if the flag is currently set. A new template starts
                // without an override.
                this.OverrideReloadServiceTime = false;
                // A new stop defaults to the template's origin depot, or else to the current
                // region's default depot looked up by key.
                if (item.RouteTemplate != null && item.RouteTemplate.OriginDepot != null)
                {
                    this.Depot = item.RouteTemplate.OriginDepot;
                }
                else
                {
                    this.Depot = EntityLookupTool.LookupEntityByKey<Depot>(SingleRegionContext.Current.Region.Defaults.DepotEntityKey, false, false);
                }
            }
            else
            {
                this.Depot = item.Depot;
                // The flag mirrors whether the saved template has an override. Because the value
                // is already loaded, turning the flag on leaves it intact.
                this.OverrideReloadServiceTime = (item.ReloadTimeOverride != null);

                // Reset 'unsaved changes'
                this.HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Sets the values of the passed in result object
        /// </summary>
        public override void PrepareItem(ref MidRouteDepotStopTemplate item)
        {
            base.PrepareItem(ref item);

            item.LoadAction = this.LoadAction;
            item.ReloadTimeOverride = this.ReloadTimeOverride;
            item.AlwaysCreate = this.AlwaysCreate;
            item.RouteTemplate = this._routeTemplate;
            // With no depot selected, the item's existing DepotEntityKey is left as it was.
            if (this.Depot != null)
            {
                item.DepotEntityKey = this.Depot.EntityKey;
            }

            // Reset 'unsaved changes'
            this.HasUnsavedChanges = false;
        }

        public override System.Windows.Controls.ValidationResult Validate()
        {
            return null;
        }

        #endregion
    }
}
