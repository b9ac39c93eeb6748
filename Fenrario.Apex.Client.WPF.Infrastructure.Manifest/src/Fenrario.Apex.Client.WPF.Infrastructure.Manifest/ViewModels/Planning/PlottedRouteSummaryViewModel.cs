namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
	using System;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.Linq;
	using Common.Core.Models;
	using Foundation;
	using Foundation.ViewModels;
	using Fenrario.Base.SystemExtensions;
	using DayOfWeek = System.DayOfWeek;

	/// <summary>
	/// Contains the logic for Plotted Route Summary View Model.
	/// </summary>
	public class PlottedRouteSummaryViewModel : BaseViewModel
	{
		#region Fields

		private Core.Interfaces.ITerritoryDataStore _dataStore;
		private PlottedRouteSummaryTimeUnitType _summarizeByMethod;
		private RouteSummaryAggregationType _aggregationType = RouteSummaryAggregationType.Employee;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PlottedRouteSummaryViewModel"/> class.
		/// </summary>
		public PlottedRouteSummaryViewModel()
		{
			// Both collections must exist before Calculate runs at the end of the constructor,
			// since it iterates them.
			TerritoryWeeks = new ObservableCollection<TerritoryWeek>();
			TerritoryWeekDays = new ObservableCollection<TerritoryDayOfWeek>();
			var currentSession = Core.Models.PlanningSessionContext.Current == null ? null : Core.Models.PlanningSessionContext.Current.Session;
			var numberOfTimeUnits = 1;
			// Only week-based sessions get several week buckets; with no session or another time
			// unit, one week is used. A 4-week session yields TimeUnitNumber 1 to 4.
			if (currentSession != null && currentSession.TimeUnitType == TimeUnit.Week)
				numberOfTimeUnits = currentSession.NumberOfTimeUnits;
			for (var week = 0; week < numberOfTimeUnits; week++)
				TerritoryWeeks.Add(new TerritoryWeek { TimeUnitNumber = week + 1 });

			// Day buckets are numbered 0 to 6, with 0 standing for Monday as mapped in Calculate.
			for (var weekDay = 0; weekDay < 7; weekDay++)
				TerritoryWeekDays.Add(new TerritoryDayOfWeek { TimeUnitNumber = weekDay });

			// Routes is still null here, so this first pass clears every bucket and calculates
			// empty totals.
			Calculate();
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Gets or sets Summarize By method for the Day section header.
		/// </summary>
		public PlottedRouteSummaryTimeUnitType SummarizeByMethod
		{
			get { return _summarizeByMethod; }
			set
			{
				// Property change and the matching event fire only when the value actually
				// differs.
				if (value != _summarizeByMethod)
				{
					_summarizeByMethod = value;
					OnPropertyChanged("SummarizeByMethod");

					if (SummarizeMethodChanged != null)
						SummarizeMethodChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gets or sets the Aggregation Type for the Day Section header.
		/// </summary>
		public RouteSummaryAggregationType AggregationType
		{
			get { return _aggregationType; }
			set
			{
				if (value != _aggregationType)
				{
					_aggregationType = value;
					OnPropertyChanged("AggregationType");

					if (AggregationTypeChanged != null)
						AggregationTypeChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Gets or sets Collection of routes.
		/// </summary>
		public ObservableCollectionEx<Route> Routes { get; set; }

		/// <summary>
		/// Gets or sets the data store this view model is subscribed to.
		/// </summary>
		public Core.Interfaces.ITerritoryDataStore DataStore
		{
			get { return _dataStore; }
			set
			{
				_dataStore = value;
				OnPropertyChanged("DataStore");
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="ObservableCollection{TerritoryWeek}"/> containing all <see cref="TerritoryWeek"/> elements.
		/// </summary>
		public ObservableCollection<TerritoryWeek> TerritoryWeeks { get; set; }

		/// <summary>
		/// gets or sets a <see cref="ObservableCollection{TerritoryWeekDay}"/> containing all <see cref="TerritoryDayOfWeek"/> elements.
		/// </summary>
		public ObservableCollection<TerritoryDayOfWeek> TerritoryWeekDays { get; set; }

		#endregion //Properties

		#region Events

		/// <summary>
		/// An event to be raised before calculated values are updated.
		/// </summary>
		public event EventHandler BeginCalculatedValuesUpdate;

		/// <summary>
		/// An event to be raised after calculated values are updated.
		/// </summary>
		public event EventHandler EndCalculatedValuesUpdate;

		/// <summary>
		/// An event to be raised on Summarize Method changed.
		/// </summary>
		public event EventHandler SummarizeMethodChanged;

		/// <summary>
		/// An event to be raised on Aggregation Method changed.
		/// </summary>
		public event EventHandler AggregationTypeChanged;

		#endregion //Events

		#region Methods

		#region Public

		/// <summary>
		/// Sets routes and establishes subscription.
		/// </summary>
		/// <param name="routes">The routes.</param>
		public void SetRoutesCollection(ObservableCollectionEx<Route> routes)
		{
			// Unsubscribes from the previous collection before switching so its changes stop
			// triggering recalculation; a null argument just clears the routes.
			if (Routes != null)
				Routes.CollectionChanged -= RoutesCollectionChangedHandler;

			Routes = routes;
			if (Routes != null)
				Routes.CollectionChanged += RoutesCollectionChangedHandler;

			Calculate();
		}

		/// <summary>
		/// Disposes.
		/// </summary>
		protected override void OnDispose()
		{
			if (Routes != null)
				Routes.CollectionChanged -= RoutesCollectionChangedHandler;

			base.OnDispose();
		}

		#endregion //Public

		#region Private

		#region Event Handlers

		/// <summary>
		/// Any add, remove, replace or reset rebuilds every week and day bucket from scratch.
		/// </summary>
		private void RoutesCollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs eventArgs)
		{
			Calculate();
		}

		#endregion //Event Handlers

		private void Calculate()
		{
			// Begin and End bracket the whole rebuild so subscribers can treat all bucket changes
			// as one update.
			if (BeginCalculatedValuesUpdate != null)
				BeginCalculatedValuesUpdate(this, new EventArgs());

			// Handle week calculations
			TerritoryWeeks.ForEach(
				tw =>
				{
					// Reset
					tw.Routes.Clear();

					// Weeks match by zero-based list position while TimeUnitNumber is one-based:
					// the week numbered 1 takes routes with TerritoryTimeUnitIndex 0.
					if (Routes != null)
						// Add routes that fall within this Time Unit
						tw.Routes.AddRange(Routes.Where(r => r.TerritoryTimeUnitIndex == TerritoryWeeks.IndexOf(tw)));

					TerritoryCalculator.Calculate(tw);
				});

			// Handle day calculations
			TerritoryWeekDays.ForEach(twd =>
			{
				// Reset
				twd.Routes.Clear();
				// Grouped by the weekday of DisplayedRegionStartTime. System.DayOfWeek numbers
				// Sunday as 0, so the explicit mapping makes bucket 0 Monday and bucket 6 Sunday.
				if (Routes != null)
				{
					// Add routes that fall within this Time Unit. Base it off the DayOfWeek in which the Route exists
					if (twd.TimeUnitNumber == 0)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Monday));
					else if (twd.TimeUnitNumber == 1)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Tuesday));
					else if (twd.TimeUnitNumber == 2)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Wednesday));
					else if (twd.TimeUnitNumber == 3)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Thursday));
					else if (twd.TimeUnitNumber == 4)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Friday));
					else if (twd.TimeUnitNumber == 5)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Saturday));
					else if (twd.TimeUnitNumber == 6)
						twd.Routes.AddRange(Routes.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Sunday));
				}

				TerritoryCalculator.Calculate(twd);
			});

			if (EndCalculatedValuesUpdate != null)
				EndCalculatedValuesUpdate(this, new EventArgs());
		}

		#endregion //Private

		#endregion //Methods
	}
}
