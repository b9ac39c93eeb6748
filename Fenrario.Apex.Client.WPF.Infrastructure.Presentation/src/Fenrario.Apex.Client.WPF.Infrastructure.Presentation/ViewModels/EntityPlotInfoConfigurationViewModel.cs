/*
 * Lets the user choose which columns of a plot-info view configuration for entity type T are shown
 * or hidden, and edit their labels, inside a dialog. Populate has to run before Save, because
 * SaveExecute reads and writes the configuration it stores. Populate loads the configuration's
 * columns and labels into the child display-columns view model. Saving copies the child's state
 * back into the configuration and replaces the slot with the same key in the user's collection,
 * which is read under "Default" at construction. It then publishes PlotInfoConfigurationUpdated
 * and closes. Closing with unsaved changes asks for confirmation first, and the hidden-column list
 * is kept sorted by title.
 */
using System;
using System.Linq;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityPlotInfoConfigurationViewModel<T> : BaseDialogViewModel where T : DomainEntity
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly PlotInfoConfigurationCollection _plotInfoConfigurationCollection;
        private readonly IEventAggregator _eventAggregator;
        private IUserMessageService _userMessageService;
        private EntityViewConfiguration<T> _plotInfoConfiguration;
        public EntityPlotInfoConfigurationViewModel(IUnityContainer container,
                                                    ICustomLogger logger,
                                                    IUserMessageService userMessageService,
                                                    PlotInfoDisplayColumnsViewModel displayColumnsViewModel,
                                                    ServerPersistableDataService serverPersistableDataService,
                                                    IEventAggregator eventAggregator)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _customLogger = logger;
            _customLogger.SetLoggerName(GetType());
            _userMessageService = userMessageService;
            // Read once here; SaveExecute updates slots on this same instance and does not read it
            // again.
            _plotInfoConfigurationCollection =
                serverPersistableDataService.RetrieveUserPersistableData<PlotInfoConfigurationCollection>("Default");

            TitleInfo.Title = ProjectResources.PlotInfoConfigurationTitle;

            DisplayFieldsViewModel = displayColumnsViewModel;
            AddChild(DisplayFieldsViewModel);
            // Save can run only while HasUnsavedChanges is true.
            SaveCommand = new DelegateCommandEx<Object>(SaveExecute, CanSaveExecute, _customLogger);
        }

        public EntityViewConfiguration<T> PlotInfoConfiguration
        {
            get { return _plotInfoConfiguration; }
            set
            {
                // The sort handler sits on the child's ColumnsToHide, not on the configuration. It
                // is detached before and re-attached after the assignment, so repeated assignments
                // never stack a second handler on the same collection.
                if (PlotInfoConfiguration != value)
                {
                    DisplayFieldsViewModel.ColumnsToHide.CollectionChanged -= ColumnsToHide_CollectionChanged;
                    _plotInfoConfiguration = value;
                    DisplayFieldsViewModel.ColumnsToHide.CollectionChanged += ColumnsToHide_CollectionChanged;
                    OnPropertyChanged("PlotInfoConfiguration");
                }
            }
        }

        public PlotInfoDisplayColumnsViewModel DisplayFieldsViewModel { get; set; }
        public ICommand SaveCommand { get; private set; }

        public void Populate(EntityViewConfiguration<T> configuration)
        {
            PlotInfoConfiguration = configuration;
            // ToList hands the child new lists, so the child's column edits only reach the
            // configuration when SaveExecute copies them back.
            DisplayFieldsViewModel.AddColumnsToDisplay(PlotInfoConfiguration.ColumnsToDisplay.ToList<ColumnAttributes>());
            DisplayFieldsViewModel.AddColumnsToHide(PlotInfoConfiguration.ColumnsToHide.ToList<ColumnAttributes>());
            DisplayFieldsViewModel.DisplayFieldLabels = PlotInfoConfiguration.DisplayFieldLabels;

            // Resets the flag after loading, whatever the loading steps did to it, so a freshly
            // populated dialog starts with Save disabled and closes without a prompt.
            HasUnsavedChanges = false;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            DisplayFieldsViewModel.Dispose();
        }

        // Override Request to Close to display that there were unsaved changes.
        protected override void FireRequestClose(object o)
        {
            if (HasUnsavedChanges)
            {
                // Only an answer of No keeps the dialog open; any other result falls through and
                // closes, discarding the edits.
                if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage, "", MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }
            }

            base.FireRequestClose(o);
        }

        private bool CanSaveExecute(Object o)
        {
            return HasUnsavedChanges;
        }

        private void SaveExecute(Object o)
        {
            //Set the data for the PlotInfoConfiguration
            PlotInfoConfiguration.ColumnsToDisplay.Clear();
            foreach (var col in DisplayFieldsViewModel.ColumnsToDisplay) PlotInfoConfiguration.ColumnsToDisplay.Add(col);

            PlotInfoConfiguration.ColumnsToHide.Clear();
            foreach (var col in DisplayFieldsViewModel.ColumnsToHide) PlotInfoConfiguration.ColumnsToHide.Add(col);

            PlotInfoConfiguration.DisplayFieldLabels = DisplayFieldsViewModel.DisplayFieldLabels;

            //Figure out which EntityViewConfiguration it needs to go into.
            if (HasMatchingKey(_plotInfoConfigurationCollection.RouteDispatchConfiguration, PlotInfoConfiguration.Key))
            {
                // The slots are checked in this order, and only the first slot whose key equals
                // the configuration's key is replaced. If no slot matches, the collection is left
                // as it was, but the event is still published and the dialog still closes. The as
                // cast gives null when T is not the slot's entity type.
                _plotInfoConfigurationCollection.RouteDispatchConfiguration = PlotInfoConfiguration as EntityViewConfiguration<Route>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.RouteArchiveConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.RouteArchiveConfiguration = PlotInfoConfiguration as EntityViewConfiguration<Route>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.RoutePlanConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.RoutePlanConfiguration = PlotInfoConfiguration as EntityViewConfiguration<Route>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.StopConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.StopConfiguration = PlotInfoConfiguration as EntityViewConfiguration<Stop>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.UnassignedConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.UnassignedConfiguration = PlotInfoConfiguration as EntityViewConfiguration<UnassignedOrderGroup>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.DepotConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.DepotConfiguration = PlotInfoConfiguration as EntityViewConfiguration<Depot>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.RouteTemplateConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.RouteTemplateConfiguration = PlotInfoConfiguration as EntityViewConfiguration<RouteTemplate>;
            }
            else if (HasMatchingKey(_plotInfoConfigurationCollection.StopTemplateConfiguration, PlotInfoConfiguration.Key))
            {
                _plotInfoConfigurationCollection.StopTemplateConfiguration = PlotInfoConfiguration as EntityViewConfiguration<ServiceableStopTemplate>;
            }

            // Subscribers receive the same configuration instance that was just updated.
            _eventAggregator.GetEvent<PlotInfoConfigurationUpdated>().Publish(PlotInfoConfiguration);

            // Calls the base method directly and skips this class's override, so no
            // unsaved-changes question is asked after a save.
            base.FireRequestClose(o);
        }

        /// <summary>
        /// A null slot counts as no match, so unset slots in the collection are skipped instead of
        /// throwing.
        /// </summary>
        private Boolean HasMatchingKey(EntityViewConfiguration config, Guid key)
        {
            if (config == null)
                return false;
            else
                return config.Key == key;
        }

        private void ColumnsToHide_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The handler is detached before the collection is replaced and re-attached
            // afterwards, so it follows the new collection; otherwise only the discarded
            // collection would still be watched. For example, adding "Arrival" to ["Depot",
            // "Zone"] yields a new collection ["Arrival", "Depot", "Zone"].
            DisplayFieldsViewModel.ColumnsToHide.CollectionChanged -= ColumnsToHide_CollectionChanged;
            DisplayFieldsViewModel.ColumnsToHide = new System.Collections.ObjectModel.ObservableCollection<ColumnAttributes>(DisplayFieldsViewModel.ColumnsToHide.OrderBy(c => c.PropertyDescriptor.Title));
            DisplayFieldsViewModel.ColumnsToHide.CollectionChanged += ColumnsToHide_CollectionChanged;
            // Reports the configuration as changed so that bindings refresh after the hidden list
            // is replaced.
            OnPropertyChanged("PlotInfoConfiguration");
        }
    }
}
