/*
 * Edits a scoreboard configuration in a dialog: Populate copies the configuration's flags and its
 * displayed and hidden column lists into local properties and the child DisplayColumnsViewModel,
 * and the user edits those copies. Changes to the displayed columns mark the dialog as unsaved and
 * trigger validation, while changes to the hidden columns re-sort that list by title. SaveExecute
 * writes everything back into the same configuration object, publishes it through the event
 * aggregator and closes the dialog. Closing with unsaved changes asks the user first, and a "No"
 * answer keeps the dialog open.
 */
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// A view model to display and edit scoreboard configuration
    /// </summary>
    public class ScoreboardConfigurationViewModel : BaseDialogViewModel
    {
        #region Member Variables

        private ICustomLogger _customLogger;
        private IEventAggregator _eventAggregator;
        private IUserMessageService _userMessageService;
        private ScoreboardConfiguration _scoreboardConfiguration;
        private bool _enableWrapping;
        private bool _selectedRoutesOnly;
        private bool _selectedTerritorieOnly;

        #endregion Member Variables

        #region Constructors

        // ----------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger"><see cref="ICustomLogger"/></param>
        /// <param name="userMessageService"></param>
        /// <param name="displayColumnsViewModel"></param>
        public ScoreboardConfigurationViewModel(
            ICustomLogger logger,
            IUserMessageService userMessageService,
            DisplayColumnsViewModel displayColumnsViewModel,
            IEventAggregator eventAggregator)
        {
            _customLogger = logger;
            // The logger is named after the runtime type, so a subclass logs under its own name.
            _customLogger.SetLoggerName(this.GetType());

            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;

            DisplayItemsViewModel = displayColumnsViewModel;
            // Column locking is switched off for this editor before the child view model is
            // registered with the base dialog.
            DisplayItemsViewModel.AllowColumnLocking = false;
            base.AddChild(DisplayItemsViewModel);

            // The command is enabled only by SaveCanExecute, which needs unsaved changes and at
            // least one displayed column.
            this.SaveCommand = new DelegateCommandEx<object>(this.SaveExecute, this.SaveCanExecute, _customLogger, false);
        }

        #endregion Constructors

        #region Properties


        public ScoreboardConfiguration ScoreboardConfiguration
        {
            get { return _scoreboardConfiguration; }
            set
            {
                // Handlers are detached before the assignment and reattached after it, so setting
                // a new configuration more than once never leaves a collection with the same
                // handler attached twice. The handlers go on the child view model's collections,
                // not on the configuration itself.
                if (this.ScoreboardConfiguration != value)
                {
                    // Remove the collection changed events
                    DisplayItemsViewModel.ColumnsToHide.CollectionChanged -= this.ColumnsToHide_CollectionChanged;
                    DisplayItemsViewModel.ColumnsToDisplay.CollectionChanged -= this.ColumnsToDisplay_CollectionChanged;
                    
                    _scoreboardConfiguration = value;
                    
                    // Add the collection changed events
                    DisplayItemsViewModel.ColumnsToHide.CollectionChanged += this.ColumnsToHide_CollectionChanged;
                    DisplayItemsViewModel.ColumnsToDisplay.CollectionChanged += this.ColumnsToDisplay_CollectionChanged;

                    OnPropertyChanged("ScoreboardConfiguration");
                }
            }
        }

        /// <summary>
        /// Gets or sets the item to display <see cref="DisplayColumnsViewModel"/>.
        /// </summary>
        public DisplayColumnsViewModel DisplayItemsViewModel { get; set; }

        public ICommand SaveCommand { get; private set; }

        public bool EnableWrapping
        {
            get { return _enableWrapping; }
            set
            {
                if (this.EnableWrapping != value)
                {
                    _enableWrapping = value;
                    OnPropertyChanged("EnableWrapping");
                }
            }
        }

        public bool SelectedRoutesOnly
        {
            get { return _selectedRoutesOnly; }
            set
            {
                if (_selectedRoutesOnly != value)
                {
                    _selectedRoutesOnly = value;
                    OnPropertyChanged("SelectedRoutesOnly");
                }
            }
        }

        public bool SelectedTerritoriesOnly
        {
            get { return _selectedTerritorieOnly; }
            set
            {
                if (_selectedTerritorieOnly != value)
                {
                    _selectedTerritorieOnly = value;
                    OnPropertyChanged("SelectedTerritoriesOnly");
                }
            }
        }

        public bool HideSelectedRoutesOnlyOption { get; set; }

        public bool HideSelectedTerritoriesOnlyOption { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Requires a non-null configuration, because its properties are read right after the
        /// assignment.
        /// </summary>
        public void Populate(ScoreboardConfiguration configuration)
        {
            ScoreboardConfiguration = configuration;
            EnableWrapping = ScoreboardConfiguration.EnableWrapping;
            SelectedRoutesOnly = ScoreboardConfiguration.SelectedRoutesOnly;
            SelectedTerritoriesOnly = ScoreboardConfiguration.SelectedTerritoriesOnly;
            // The dialog title is the resource title, a dash, and the configuration's own title,
            // for example "{resource} - Morning Routes".
            TitleInfo.Title = string.Format("{0} - {1}", ProjectResources.RouteScoreboardConfigurationTitle, ScoreboardConfiguration.Title);

            // Add the columns. This is done here due to the Column View model
            // using an Observable Collection and will flip out if we add to the 
            // Collection inside the collection change event.
            foreach (var item in ScoreboardConfiguration.ItemsToDisplay)
            {
                // Each Add raises ColumnsToDisplay_CollectionChanged, which sets HasUnsavedChanges
                // to true and runs validation.
                DisplayItemsViewModel.ColumnsToDisplay.Add(item);
            }
            foreach (var item in ScoreboardConfiguration.ItemsToHide)
            {
                // Each Add raises ColumnsToHide_CollectionChanged, which replaces ColumnsToHide
                // with a new sorted collection. The loop reads the property again on every pass,
                // so the next item goes into the current collection.
                DisplayItemsViewModel.ColumnsToHide.Add(item);
            }
            // Resets the flag that the column loops above set through the collection handlers, so
            // a freshly loaded configuration counts as unchanged.
            HasUnsavedChanges = false;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            DisplayItemsViewModel.Dispose();
        }

        protected override void FireRequestClose(object dialogView)
        {
            // When the dialog has no unsaved changes, it closes without asking.
            if (HasUnsavedChanges)
            {
                MessageBoxResult result = _userMessageService.AskQuestion(Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage);
                // Returning here skips the base close call, so the dialog stays open with the
                // edits kept.
                if (result == MessageBoxResult.No)
                {
                    // user said "No", pretend that we didn't hear and it just didn't happen.
                    return;
                }
            }

            base.FireRequestClose(dialogView);
        }

        /// <summary>
        /// Validates the configuration. 
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            ValidationResult validationResult = new ValidationResult(true, string.Empty);

            // there should always be at least one column in columns to display
            if (DisplayItemsViewModel.ColumnsToDisplay.Count < 1)
            {
                validationResult = new ValidationResult(false, ProjectResources.InvalidScoreboardConfigurationError);
            }

            // On failure the base validation is skipped, and the caller gets this result instead.
            if (!validationResult.IsValid)
            {
                // we didn't pass our validation, don't go on to check the base.
                return validationResult;
            }

            return base.Validate();
        }

        #endregion Methods

        #region Event Handlers
        private void ColumnsToDisplay_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only changes to the displayed columns mark the dialog as unsaved. Changes to the
            // hidden columns and to the three flags do not set HasUnsavedChanges.
            NeedsValidation = true;
            HasUnsavedChanges = true;
            CheckValidity();
        }

        /// <summary>
        /// Re-sorts the columns to hide by title.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnsToHide_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The handler is moved from the old collection to the new sorted one, so it keeps
            // firing on later changes. For example, adding "Stop" and then "Arrival" leaves the
            // list as [Arrival, Stop].
            DisplayItemsViewModel.ColumnsToHide.CollectionChanged -= this.ColumnsToHide_CollectionChanged;
            DisplayItemsViewModel.ColumnsToHide = new ObservableCollection<Presentation.Models.ColumnAttributes>(DisplayItemsViewModel.ColumnsToHide.OrderBy(c => c.Title));
            DisplayItemsViewModel.ColumnsToHide.CollectionChanged += this.ColumnsToHide_CollectionChanged;
            // Notifies listeners of the ScoreboardConfiguration property after each re-sort.
            OnPropertyChanged("ScoreboardConfiguration");
        }

        #endregion Event Handlers
        #region Event Handlers

        private bool SaveCanExecute(object o)
        {
            return this.HasUnsavedChanges && this.DisplayItemsViewModel.ColumnsToDisplay.Count > 0;
        }

        private void SaveExecute(object o)
        {
            // The edits are written into the configuration instance that Populate received, not
            // into a copy, so every holder of that reference sees them.
            ScoreboardConfiguration.EnableWrapping = EnableWrapping;
            ScoreboardConfiguration.SelectedRoutesOnly = SelectedRoutesOnly;
            ScoreboardConfiguration.SelectedTerritoriesOnly = SelectedTerritoriesOnly;

            #region Add the columns to display

            // save the columns
            ScoreboardConfiguration.ItemsToDisplay.Clear();
            // The configuration's lists are cleared and then refilled in the dialog's order, so
            // the saved order matches what the user arranged.
            foreach (Presentation.Models.ColumnAttributes column in this.DisplayItemsViewModel.ColumnsToDisplay)
            {
                ScoreboardConfiguration.ItemsToDisplay.Add(column);
            }

            #endregion

            #region Add the columns to hide

            // save the columns
            ScoreboardConfiguration.ItemsToHide.Clear();
            foreach (Presentation.Models.ColumnAttributes column in this.DisplayItemsViewModel.ColumnsToHide)
            {
                ScoreboardConfiguration.ItemsToHide.Add(column);
            }
            #endregion
            // Subscribers get the same updated configuration object.
            _eventAggregator.GetEvent<ScoreboardConfigurationUpdatedEvent>().Publish(ScoreboardConfiguration);
            // The flag is cleared before closing so that FireRequestClose does not ask about
            // unsaved changes.
            HasUnsavedChanges = false;
            this.FireRequestClose(o);
        }

        #endregion
    }
}
