using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using DevExpress.Xpf.Editors;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// Provides logic for the Planning pre-filter view.
    /// </summary>
    public abstract class PlanningPreFilterViewModel : BaseDialogViewModel
    {
        #region Fields

        protected readonly ICustomLogger _customLogger;
        protected readonly ITerritoryDataStore _territoryDataStore;
        protected readonly IUnityContainer _unityContainer;
        protected CustomerLicenseInfoService _customerLicenseInfoService;
        protected ObservableCollection<Territory> _territories;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes an instance of the Planning pre-filter view.
        /// </summary>
        /// <param name="customLogger">The custom logger.</param>
        /// <param name="territoryDataStore">The territory data store.</param>
        /// <param name="unityContainer">For resolving unregistered types.</param>
        /// <param name="daysViewModel">The days of the week view model.</param>
        /// <param name="customerLicenseInfoService">CustomerLicenseInfo shim class</param>
        public PlanningPreFilterViewModel(ICustomLogger customLogger, ITerritoryDataStore territoryDataStore,
            IUnityContainer unityContainer, IDaysOfTheWeekViewModel daysViewModel,
            CustomerLicenseInfoService customerLicenseInfoService)
        {
            _customLogger = customLogger;
            _territoryDataStore = territoryDataStore;
            _unityContainer = unityContainer;
            _customerLicenseInfoService = customerLicenseInfoService;

            SelectedTerritories = new ObservableCollection<Territory>();
            Territories = new ObservableCollection<Territory>();
            RemoveTerritoriesCommand = new DelegateCommandEx<object>(RemoveTerritoriesExecute, RemoveTerritoriesCanExecute, _customLogger, true);

            DaysViewModel = daysViewModel;
            // A single unchecked entry keeps OkCommand disabled until Populate builds the real
            // array.
            Weeks = new bool[1];

            OkCommand = new DelegateCommandEx<object>(OkCommandExecute, OkCommandCanExecute, _customLogger, false);
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the territories selected in the "Filter by" panel to be used for filtering the orders in the planning session.
        /// </summary>
        /// <value>
        /// The selected territories.
        /// </value>
        public ObservableCollection<Territory> SelectedTerritories { get; set; }

        /// <summary>
        /// Gets the territories available in the "Filter by" panel to be used for filtering the orders in the planning session.
        /// </summary>
        /// <value>
        /// The territories.
        /// </value>
        public ObservableCollection<Territory> Territories
        {
            get { return _territories; }
            set
            {
                if (_territories != value)
                {
                    _territories = value;
                    OnPropertyChanged("Territories");
                }
            }
        }

        /// <summary>
        /// Gets the command handler responsible for removing the selected items from the filter by list
        /// </summary>
        public ICommand RemoveTerritoriesCommand { get; set; }

        /// <summary>
        /// Gets the days of the week view model.
        /// </summary>
        /// <value>
        /// The days of the week view model.
        /// </value>
        public IDaysOfTheWeekViewModel DaysViewModel { get; set; }

        /// <summary>
        /// Gets an array of Booleans identifying if the weeks of the cycle are enabled.
        /// </summary>
        /// <value>
        /// An array of Boolean values where index 0 = week 1 and index 1 = week 2.
        /// </value>
        public bool[] Weeks { get; set; }

        /// <summary>
        /// Gets the parent panel of the week checkboxes
        /// </summary>
        public Panel WeeksPanel { get; set; }

        /// <summary>
        /// Gets the OK command handler.
        /// </summary>
        /// <value>
        /// The OK command handler.
        /// </value>
        public ICommand OkCommand { get; set; }

        #endregion Properties

        #region Methods
        
		/// <summary>
        /// Called to populate the territories to allow the view/user to filter by territory
        /// </summary>
        public virtual void Populate()
        {
            StrategicRoutingSession session = PlanningSessionContext.Current.Session;
            // When the store reports that the tree needs refreshing, the list is not filled here;
            // DataTreeUpdatedEventHandler fills it once the DataTreeUpdatedEvent arrives.
            var refreshFlag = _territoryDataStore.CheckToRefreshTree(false);
            if (!refreshFlag)
            {
                // Ensure that all territories (not just root ones - take OOTB data into account) are displayed in the Filter by section
                Populate(_territoryDataStore.GetAllTerritories().ToList(), session.CycleWeeks ?? 1);
            }

            // Ensure that the filter by section is refreshed once upload takes place
            _territoryDataStore.LocalEventAggregator
                .GetEvent<DataTreeUpdatedEvent>()
                .Subscribe(DataTreeUpdatedEventHandler);
        }

        /// <summary>
        /// Populate the territories displayed in the "Filter by" panel to be used for filtering the orders in the planning session.
        /// </summary>
        /// <param name="territories">The territories.</param>
        /// <param name="weeksCount">The weeks count.</param>
        public virtual void Populate(ICollection<Territory> territories, int weeksCount)
        {
            // The list is refilled in place rather than replaced, so bindings that hold this
            // collection instance keep working.
            Territories.Clear();
            foreach (var territory in territories)
            {
                Territories.Add(territory);
            }

            // Weeks and its checkboxes are rebuilt only once the view has supplied WeeksPanel;
            // until then Weeks keeps its earlier length.
            if (weeksCount > 0 && WeeksPanel != null)
            {
                // The new array is all false, so every week starts unchecked and OkCommand stays
                // disabled until a week is checked.
                Weeks = new bool[weeksCount];
                WeeksPanel.Children.Clear();

                for (var i = 0; i < weeksCount; ++i)
                {
                    // The binding path indexes into Weeks and resolves against the checkbox's
                    // inherited DataContext. For example, i = 2 binds to "Weeks[2]" and shows the
                    // caption 3.
                    var bindingTarget = string.Format("Weeks[{0}]", i);

                    var cb = new CheckEdit();
                    // The caption is 1-based, while the array is 0-based.
                    cb.Content = i + 1;
                    cb.SetBinding(BaseEdit.EditValueProperty, new System.Windows.Data.Binding(bindingTarget));
                    WeeksPanel.Children.Add(cb);
                }
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
          
            // The event is unsubscribed so that the data store's aggregator stops calling into a
            // disposed view model.
            _territoryDataStore.LocalEventAggregator
                .GetEvent<DataTreeUpdatedEvent>()
                .Unsubscribe(DataTreeUpdatedEventHandler);
        }

        /// <summary>
        /// Ensure that the filter by section is refreshed once upload takes place.
        /// </summary>
        /// <param name="obj">The obj.</param>
        protected void DataTreeUpdatedEventHandler(object obj)
        {
            StrategicRoutingSession session = PlanningSessionContext.Current.Session;
            // A null CycleWeeks counts as a single week, as in Populate.
            Populate(_territoryDataStore.GetAllTerritories().ToList(), session.CycleWeeks ?? 1);
        }

        /// <summary>
        /// Called when RemoveTerritoriesCommand can execute. 
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns></returns>
        protected bool RemoveTerritoriesCanExecute(Object view)
        {
            return SelectedTerritories.Count > 0;
        }
        
        /// <summary>
        /// This will remove all selected items from the Filter by territory list
        /// </summary>
        protected void RemoveTerritoriesExecute(object view)
        {
            // Iterating from the end keeps the indices valid if SelectedTerritories shrinks while
            // items are removed. Removing a territory that is not in Territories changes nothing.
            for (var index = SelectedTerritories.Count - 1; index >= 0; index--)
            {
                var territory = SelectedTerritories[index];
                Territories.Remove(territory);
            }

            SelectedTerritories.Clear();
            // Clear already reports a collection change; these calls also refresh bindings that
            // observe the properties themselves.
            OnPropertyChanged("SelectedTerritories");
            OnPropertyChanged("Territories");
        }
		
        /// <summary>
        /// Called when OkCommand can execute.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns></returns>
        protected virtual bool OkCommandCanExecute(object view)
        {
            // OK needs at least one day and at least one checked week.
            return DaysViewModel.DaysOfWeek != DayOfWeekFlags.None && Weeks != null && Weeks.Any(x => x);
        }

        /// <summary>
        /// Determines if the recurring order is selected
        /// </summary>
        /// <param name="recurringOrder">The recurring order.</param>
        /// <returns><c>True</c> if the recurring order is selected, otherwise <c>False</c>.</returns>
        protected Boolean IsRecurringOrderSelected(RecurringOrder recurringOrder)
        {
            var result = false;
            var routes = recurringOrder.Routes;
            // An order with no routes is never selected; otherwise it is selected when any of its
            // routes matches.
            if (routes.Any())
            {
                return routes.Any(r => IsRouteSelected(r));
            }

            return result;
        }

        /// <summary>
        /// Determines if the stop pertaining to the route is selected
        /// </summary>
        /// <param name="route">The route.</param>
        /// <returns>true if the route's stop is selected, otherwise false</returns>
        protected Boolean IsRouteSelected(Route route)
        {
            var result = false;

            // A null week number counts as week 1. Week numbers are 1-based, so week n reads
            // Weeks[n - 1] and must lie in 1..Weeks.Length.
            var weeksValue = route.TerritoryTimeUnitNumber ?? 1;

            if (Weeks[weeksValue - 1])
            {
                // The day is taken from the displayed region start time, so the same route can
                // fall on a different day in another time zone.
                var dayOfWeek = route.DisplayedRegionStartTime.DayOfWeek;
                result = (dayOfWeek == DayOfWeek.Monday && DaysViewModel.MondayChecked) ||
                         (dayOfWeek == DayOfWeek.Tuesday && DaysViewModel.TuesdayChecked) ||
                         (dayOfWeek == DayOfWeek.Wednesday && DaysViewModel.WednesdayChecked) ||
                         (dayOfWeek == DayOfWeek.Thursday && DaysViewModel.ThursdayChecked) ||
                         (dayOfWeek == DayOfWeek.Friday && DaysViewModel.FridayChecked) ||
                         (dayOfWeek == DayOfWeek.Saturday && DaysViewModel.SaturdayChecked) ||
                         (dayOfWeek == DayOfWeek.Sunday && DaysViewModel.SundayChecked);
            }

            return result;
        }

        /// <summary>
        /// Sets all the weeks checkboxes to checked
        /// </summary>
        protected void SelectAll()
        {
            // Only the array elements change here; the Weeks property itself is not reassigned.
            for (var i = 0; i < Weeks.Length; i++)
            {
                Weeks[i] = true;
            }

            DaysViewModel.MondayChecked = true;
            DaysViewModel.TuesdayChecked = true;
            DaysViewModel.WednesdayChecked = true;
            DaysViewModel.ThursdayChecked = true;
            DaysViewModel.FridayChecked = true;
            DaysViewModel.SaturdayChecked = true;
            DaysViewModel.SundayChecked = true;
        }

        /// <summary>
        /// When implemented in a derived class, executes the logic to retrieve either orders or stops to display in the view.
        /// </summary>
        /// <param name="view">The calling view. i.e. the window.</param>
        protected abstract void OkCommandExecute(Object view);

        #endregion Methods
    }
}
