/*
 * A filter dialog that finds completed routes whose distance by jurisdiction has already been
 * calculated and lets the user edit and save each route's jurisdiction rows. The filter properties
 * feed ExecuteQuery, which ANDs two fixed conditions with an optional condition for each filter
 * that is set, and loads one page of routes into Routes. SelectRoute loads the chosen route's
 * jurisdictions into the detail list view model. Save writes a deep copy of that route back
 * through the route data service. The detail list's HasUnsavedChanges flag is shared state: it
 * gates Save and Discard, and it triggers prompts before changing route, querying or closing.
 * StartDateFrom is read from the persisted settings by RestoreSettings and written back when the
 * dialog is disposed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
	public class DistanceByJurisdictionViewModel : BaseDialogViewModel
	{
		/// <summary>
		/// Raised only after the data service reports a successful update and the in-memory route
		/// has been synced with the saved copy.
		/// </summary>
		public event EventHandler SaveSuccess;

		public DistanceByJurisdictionViewModel(IUnityContainer container, ICustomLogger logger,
			DispatchingPersistableSettings dispatchingSettings)
		{
			// Localize title.
			TitleInfo.Title = ProjectResources.DistanceByJurisdictionTitle;

			// Initialize fields.
			_container = container;
			_logger = logger;
			_routeDataService = _container.Resolve<IEntityDataService<Route>>();
			_messageService = _container.Resolve<IUserMessageService>();
			// The settings object is kept by reference, so UpdateUserSettings changes the
			// persisted instance directly.
			_viewSettings = dispatchingSettings.DistanceByJurisdictionViewSettings;

			// Initialize collections.
			Routes = new ObservableCollectionEx<Route>();

			// Initialize detail list view model.
			RouteJurisdictionListViewModel = _container.Resolve<IEntityDetailListViewModel<RouteJurisdiction>>();
			// The detail list's save permission comes from the current user's right to save Route
			// entities.
			RouteJurisdictionListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Route));
			// Adding jurisdictions stays off until SelectRoute is given a non-null route.
			RouteJurisdictionListViewModel.EnableAdd = false;
			RouteJurisdictionListViewModel.HasUnsavedChanges = false;

			// Initialize commands.
			ExecuteQueryCommand = new DelegateCommandEx(ExecuteQuery, CanExecuteQuery, true);
			// Passing null makes the setter substitute the default query message from the view
			// resources.
			ExecuteQueryMessage = null;
			SaveCommand = new DelegateCommandEx<object>(ExecuteSave, CanExecuteSave, true);
			DiscardCommand = new DelegateCommandEx<object>(ExecuteDiscard, CanExecuteDiscard, true);
			ClearFiltersCommand = new DelegateCommandEx<object>(ExecuteClearFilters, CanExecuteClearFilters, true);
		}

		/// <summary>
		/// Returns true when the user answers No to the unsaved-changes question; in that case the
		/// selection and the detail list are left untouched. Returns false after the selection has
		/// been applied. ExecuteQuery treats true as a signal to stop.
		/// </summary>
		public bool SelectRoute(Route route)
		{
			// Check if selected items have changed before navigation.
			if (RouteJurisdictionListViewModel.HasUnsavedChanges)
			{
				// Prompt them to retain the changes.
				if (_messageService.AskQuestion(PresentationResources.YouHaveUnsavedChangesNavigateMessage) == MessageBoxResult.No)
				{
					return true;
				}
			}

			// Set selected route.
			SelectedRoute = route;

			// Populate jurisdiction list.
			if (route != null)
			{
				RouteJurisdictionListViewModel.Populate(route.Jurisdictions);
				RouteJurisdictionListViewModel.EnableAdd = true;
			}
			else
			{
				// A null route empties the detail list and blocks adding rows, because there is no
				// route to attach them to.
				RouteJurisdictionListViewModel.Populate(null);
				RouteJurisdictionListViewModel.EnableAdd = false;
			}

			// Reset change states.
			RouteJurisdictionListViewModel.HasUnsavedChanges = false;

			return false;
		}

		/// <summary>
		/// Precedence is absolute date, then relative date, then the beginning of this week.
		/// StartDateFrom is therefore never null after a restore. No other filter is restored.
		/// </summary>
		public void RestoreSettings()
		{
			// Restore start date from.
			if (_viewSettings.StartDateFrom != null)
			{
				StartDateFrom = _viewSettings.StartDateFrom;
			}
			else if (_viewSettings.RelativeStartDateFrom != null)
			{
				StartDateFrom = _viewSettings.RelativeStartDateFrom;
			}
			else
			{
				StartDateFrom = RelativeDateTime.BeginningThisWeek;
			}

			// This clears the dialog's own change flag after StartDateFrom is assigned. It is
			// separate from the detail list's flag.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// This setter and the similar filter setters below compare with != and raise
		/// PropertyChanged only when the value differs. Worker only adds a query condition when it
		/// is non-null.
		/// </summary>
		public Worker Worker
		{
			get { return _worker; }
			set
			{
				if (_worker != value)
				{
					_worker = value;
					OnPropertyChanged("Worker");
				}
			}
		}

		/// <summary>
		/// Display text of the worker lookup. It is never used in the query, but
		/// ExecuteClearFilters clears it together with Worker.
		/// </summary>
		public string WorkerLookupText
		{
			get { return _workerLookupText; }
			set
			{
				if (_workerLookupText != value)
				{
					_workerLookupText = value;
					OnPropertyChanged("WorkerLookupText");
				}
			}
		}

		public Equipment Equipment
		{
			get { return _equipment; }
			set
			{
				if (_equipment != value)
				{
					_equipment = value;
					OnPropertyChanged("Equipment");
				}
			}
		}

		public string EquipmentLookupText
		{
			get { return _equipmentLookupText; }
			set
			{
				if (_equipmentLookupText != value)
				{
					_equipmentLookupText = value;
					OnPropertyChanged("EquipmentLookupText");
				}
			}
		}

		public Depot Origin
		{
			get { return _origin; }
			set
			{
				if (_origin != value)
				{
					_origin = value;
					OnPropertyChanged("Origin");
				}
			}
		}

		public string OriginLookupText
		{
			get { return _originLookupText; }
			set
			{
				if (_originLookupText != value)
				{
					_originLookupText = value;
					OnPropertyChanged("OriginLookupText");
				}
			}
		}

		public Depot Destination
		{
			get { return _destination; }
			set
			{
				if (_destination != value)
				{
					_destination = value;
					OnPropertyChanged("Destination");
				}
			}
		}

		public string DestinationLookupText
		{
			get { return _destinationLookupText; }
			set
			{
				if (_destinationLookupText != value)
				{
					_destinationLookupText = value;
					OnPropertyChanged("DestinationLookupText");
				}
			}
		}

		/// <summary>
		/// Holds null, a boxed DateTime or a RelativeDateTime. Validate, ExecuteQuery and
		/// UpdateUserSettings branch on exactly these types, and the other three date filters
		/// follow the same convention.
		/// </summary>
		public Object StartDateFrom
		{
			get { return _startDateFrom; }
			set
			{
				if (_startDateFrom != value)
				{
					_startDateFrom = value;
					OnPropertyChanged("StartDateFrom");
				}
			}
		}

		/// <summary>
		/// Treated as inclusive of the whole day: ExecuteQuery turns it into an exclusive bound on
		/// the following day.
		/// </summary>
		public Object StartDateTo
		{
			get { return _startDateTo; }
			set
			{
				if (_startDateTo != value)
				{
					_startDateTo = value;
					OnPropertyChanged("StartDateTo");
				}
			}
		}

		public Object CompleteDateFrom
		{
			get { return _completeDateFrom; }
			set
			{
				if (_completeDateFrom != value)
				{
					_completeDateFrom = value;
					OnPropertyChanged("CompleteDateFrom");
				}
			}
		}

		public Object CompleteDateTo
		{
			get { return _completeDateTo; }
			set
			{
				if (_completeDateTo != value)
				{
					_completeDateTo = value;
					OnPropertyChanged("CompleteDateTo");
				}
			}
		}

		public bool IsQueryExecuting
		{
			get { return _isQueryExecuting; }
			set
			{
				if (_isQueryExecuting != value)
				{
					_isQueryExecuting = value;
					OnPropertyChanged("IsQueryExecuting");
				}
			}
		}

		public bool IsStartDateRangeValid { get; set; }

		public bool IsCompleteDateRangeValid { get; set; }

		public ICommand ExecuteQueryCommand { get; private set; }

		/// <summary>
		/// Null or empty input is replaced with the default resource text, so after construction
		/// the message is never empty.
		/// </summary>
		public string ExecuteQueryMessage
		{
			get { return _executeQueryMessage; }
			set
			{
				string text = value;
				if (String.IsNullOrEmpty(text))
				{
					text = DistanceByJurisdictionView.ExecuteQueryMessage;
				}

				if (_executeQueryMessage != text)
				{
					_executeQueryMessage = text;
					OnPropertyChanged("ExecuteQueryMessage");
				}
			}
		}

		public ICommand ClearFiltersCommand { get; private set; }

		public ObservableCollectionEx<Route> Routes { get; set; }

		/// <summary>
		/// A plain property with no change notification. Save and Discard dereference it; both
		/// commands are enabled only while the detail list has unsaved changes, and SelectRoute
		/// sets it.
		/// </summary>
		public Route SelectedRoute { get; set; }

		public IEntityDetailListViewModel<RouteJurisdiction> RouteJurisdictionListViewModel { get; private set; }

		public ICommand SaveCommand { get; private set; }

		public ICommand DiscardCommand { get; private set; }

		/// <summary>
		/// Cleared at the start of each query. It is set only when the server reports more matching
		/// routes than one page holds.
		/// </summary>
		public string RetrievalInfoMessage
		{
			get { return _retrievalInfoMessage; }
			set
			{
				if (_retrievalInfoMessage != value)
				{
					_retrievalInfoMessage = value;
					OnPropertyChanged("RetrievalInfoMessage");
				}
			}
		}

		/// <summary>
		/// Resolves each date filter to a DateTime?, calling ToDateTime on relative values at the
		/// time of the check. Values that are null or of another type skip the checks that involve
		/// them. Equal dates pass because each comparison uses a strict greater-than. The base
		/// validation runs only when all four date checks pass.
		/// </summary>
		public override ValidationResult Validate()
		{
			ValidationResult result = new ValidationResult(true, String.Empty);

			// Prepare dates to compare.
			DateTime? checkStartDateFrom = null;
			DateTime? checkStartDateTo = null;
			DateTime? checkCompleteDateFrom = null;
			DateTime? checkCompleteDateTo = null;

			if (StartDateFrom is DateTime)
			{
				checkStartDateFrom = (DateTime)StartDateFrom;
			}
			else if (StartDateFrom is RelativeDateTime)
			{
				checkStartDateFrom = (StartDateFrom as RelativeDateTime).ToDateTime();
			}

			if (StartDateTo is DateTime)
			{
				checkStartDateTo = (DateTime)StartDateTo;
			}
			else if (StartDateTo is RelativeDateTime)
			{
				checkStartDateTo = (StartDateTo as RelativeDateTime).ToDateTime();
			}

			if (CompleteDateFrom is DateTime)
			{
				checkCompleteDateFrom = (DateTime)CompleteDateFrom;
			}
			else if (CompleteDateFrom is RelativeDateTime)
			{
				checkCompleteDateFrom = (CompleteDateFrom as RelativeDateTime).ToDateTime();
			}

			if (CompleteDateTo is DateTime)
			{
				checkCompleteDateTo = (DateTime)CompleteDateTo;
			}
			else if (CompleteDateTo is RelativeDateTime)
			{
				checkCompleteDateTo = (CompleteDateTo as RelativeDateTime).ToDateTime();
			}

			// Check dates.
			if (checkStartDateFrom != null && checkStartDateTo != null &&
				Convert.ToDateTime(checkStartDateFrom) > Convert.ToDateTime(checkStartDateTo))
			{
				// Later failures overwrite earlier ones, so the last failing check supplies the
				// message. For example, with StartDateFrom Mar 10, StartDateTo Mar 5 and
				// CompleteDateTo Mar 1, this check and the StartDateFrom/CompleteDateTo check both
				// fail, and the reported message is StartDateFromMustBePriorToCompleteDateTo.
				result = new ValidationResult(false, DistanceByJurisdictionView.StartDateFromMustBePriorToStartDateTo);
			}

			if (checkStartDateFrom != null && checkCompleteDateFrom != null &&
				Convert.ToDateTime(checkStartDateFrom) > Convert.ToDateTime(checkCompleteDateFrom))
			{
				result = new ValidationResult(false,
					DistanceByJurisdictionView.StartDateFromMustBePriorToCompleteDateFrom);
			}

			if (checkStartDateFrom != null && checkCompleteDateTo != null &&
				Convert.ToDateTime(checkStartDateFrom) > Convert.ToDateTime(checkCompleteDateTo))
			{
				result = new ValidationResult(false,
					DistanceByJurisdictionView.StartDateFromMustBePriorToCompleteDateTo);
			}

			if (checkCompleteDateFrom != null && checkCompleteDateTo != null &&
				Convert.ToDateTime(checkCompleteDateFrom) > Convert.ToDateTime(checkCompleteDateTo))
			{
				result = new ValidationResult(false, DistanceByJurisdictionView.CompleteDateFromMustBePriorToCompleteDateTo);
			}

			if (!result.IsValid)
			{
				return result;
			}

			return base.Validate();
		}

		/// <summary>
		/// Answering No cancels the close, so the base request is never raised and the dialog stays
		/// open with its edits.
		/// </summary>
		protected override void FireRequestClose(object dialogView)
		{
			// Check if selected items have changed before closing.
			if (RouteJurisdictionListViewModel.HasUnsavedChanges)
			{
				// Prompt them to retain the changes.
				if (_messageService.AskQuestion(
					PresentationResources.AreYouSureYouWantToCloseWithoutSavingMessage) == MessageBoxResult.No)
				{
					return;
				}
			}

			base.FireRequestClose(dialogView);
		}

		/// <summary>
		/// Persists the start date filter after base disposal, so RestoreSettings can bring it back
		/// next time.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();

			// Update user settings.
			UpdateUserSettings();
		}

		/// <summary>
		/// Clears the old message first and deselects the current route through SelectRoute(null),
		/// which prompts about unsaved edits. Only then does it clear Routes and build the
		/// criteria.
		/// </summary>
		private void ExecuteQuery(object obj)
		{
			// Reset retrieval information.
			RetrievalInfoMessage = String.Empty;

			// Check if selected items have changed before navigation.
			if (SelectRoute(null))
			{
				// The user kept their unsaved edits, so the previous results and selection stay
				// exactly as they were.
				return;
			}

			// Clear results.
			Routes.Clear();

			// Indicate query is executing.
			IsQueryExecuting = true;

			// Create retrieval criteria.
			List<SimpleExpressionBase> criteriaExpressions = new List<SimpleExpressionBase>();

			// Create criteria about state.
			criteriaExpressions.Add(
				new EqualToExpression { PropertyName = "State", Value = RouteState.Completed });

			// Create criteria about already having been calculated.
			criteriaExpressions.Add(
				new EqualToExpression { PropertyName = "DistanceByJurisdictionHasBeenCalculated", Value = true });

			// Create optional criteria.
			if (Worker != null)
			{
				// Each filter adds a condition only when set. Entity filters match on the selected
				// entity's EntityKey through the given property path.
				criteriaExpressions.Add(
					new EqualToExpression { PropertyName = "Workers.WorkerEntityKey", Value = Worker.EntityKey });
			}

			if (Equipment != null)
			{
				criteriaExpressions.Add(
					new EqualToExpression { PropertyName = "Equipment@RouteEquipment.EquipmentEntityKey", Value = Equipment.EntityKey });
			}

			if (Origin != null)
			{
				criteriaExpressions.Add(
					new EqualToExpression { PropertyName = "OriginDepot.EntityKey", Value = Origin.EntityKey });
			}

			if (Destination != null)
			{
				criteriaExpressions.Add(
					new EqualToExpression { PropertyName = "DestinationDepot.EntityKey", Value = Destination.EntityKey });
			}

			// The lower bound passes the raw filter object, DateTime or RelativeDateTime, with
			// CompareByDate. Upper bounds are converted to concrete dates below.
			if (StartDateFrom != null)
			{
				criteriaExpressions.Add(
					new GreaterThanOrEqualToExpression { CompareByDate = true, PropertyName = "StartTime.Value", Value = StartDateFrom });
			}

			if (StartDateTo != null)
			{
				DateTime? checkStartDateTo = null;
				if (StartDateTo is DateTime)
				{
					// This makes the upper bound an exclusive next-day limit. StartDateTo = Mar 5
					// becomes StartTime < Mar 6, which keeps routes started at any time on Mar 5.
					checkStartDateTo = ((DateTime)StartDateTo).AddDays(1);
				}
				else if (StartDateTo is RelativeDateTime)
				{
					checkStartDateTo = (StartDateTo as RelativeDateTime).ToDateTime().AddDays(1);
				}

				// If StartDateTo is neither DateTime nor RelativeDateTime, this condition is still
				// added, with a null value.
				criteriaExpressions.Add(
					new LessThanExpression { CompareByDate = true, PropertyName = "StartTime.Value", Value = checkStartDateTo });
			}

			if (CompleteDateFrom != null)
			{
				criteriaExpressions.Add(
					new GreaterThanOrEqualToExpression { CompareByDate = true, PropertyName = "CompleteTime.Value", Value = CompleteDateFrom });
			}

			if (CompleteDateTo != null)
			{
				DateTime? checkCompleteDateTo = null;
				if (CompleteDateTo is DateTime)
				{
					// Same next-day exclusive bound as the start date: CompleteDateTo = Mar 5
					// becomes CompleteTime < Mar 6.
					checkCompleteDateTo = ((DateTime)CompleteDateTo).AddDays(1);
				}
				else if (CompleteDateTo is RelativeDateTime)
				{
					checkCompleteDateTo = (CompleteDateTo as RelativeDateTime).ToDateTime().AddDays(1);
				}

				criteriaExpressions.Add(
					new LessThanExpression { CompareByDate = true, PropertyName = "CompleteTime.Value", Value = checkCompleteDateTo });
			}

			// The wait indicator is shown for the whole retrieval and is removed when the using
			// block ends.
			using (new ApplicationWaitService())
			{
				// Define property options.
				RoutePropertyOptions routePropertyOptions = new RoutePropertyOptions();
				// Loads the route's own properties without sub-options, then turns jurisdictions
				// on explicitly, with its own options. This lets SelectRoute populate the detail
				// list from route.Jurisdictions without another call.
				routePropertyOptions.EnableAllPropertiesWithoutSubOptions();

				routePropertyOptions.Jurisdictions = true;
				routePropertyOptions.JurisdictionsOptions = new RouteJurisdictionPropertyOptions();
				routePropertyOptions.JurisdictionsOptions.EnableAllPropertiesWithoutSubOptions();

				// Retrieve results.
				RetrievalResults retrievalResults = _routeDataService.RetrieveResults(
					new RetrievalOptions
					{
						Type = (typeof(Route).Name),
						Expression = new AndExpression { Expressions = criteriaExpressions.ToArray() },
						PropertyInclusionMode = PropertyInclusionMode.UseOptions,
						PropertyOptions = routePropertyOptions,
						ReturnTotalItems = true,
						ReturnTotalPages = true,
						PageIndex = 0,
						Paged = true,
						PageSize = _retrievalPageSize
					}, null);

				// Add results, if any.
				if (retrievalResults.Items.Any())
				{
					// Every returned item is cast to Route; the query asked for the Route type.
					var results = retrievalResults.Items.Cast<Route>().ToList();

					Routes.AddRange(results, true);

					// Message if the number of potential results exceed the number retrieved.
					if (retrievalResults.TotalItems > _retrievalPageSize)
					{
						// Only the first page is retrieved. If 732 routes match, 500 are shown,
						// and the message is formatted with 500 and 732.
						RetrievalInfoMessage = String.Format(
							DistanceByJurisdictionView.NumberOfRoutesRetrievedGreaterThanLimitMessage, _retrievalPageSize,
							retrievalResults.TotalItems);
					}
				}
				else
				{
					// An empty result is reported in a message box, and Routes stays cleared.
					_messageService.ShowMessage(DistanceByJurisdictionView.NoRoutesFoundMessage,
						DistanceByJurisdictionView.NoItemsFoundTitle);
				}

				// Indicate query has finished executing.
				IsQueryExecuting = false;
			}
		}

		private bool CanExecuteQuery(object obj)
		{
			// Query availability follows the dialog's IsValid state, which reflects the date-order
			// rules in Validate.
			return IsValid;
		}

		/// <summary>
		/// Clears each filter entity and its lookup text together. The current results, the
		/// selection and the start date settings are left as they are.
		/// </summary>
		private void ExecuteClearFilters(object obj)
		{
			Worker = null;
			WorkerLookupText = null;

			Equipment = null;
			EquipmentLookupText = null;

			Origin = null;
			OriginLookupText = null;

			Destination = null;
			DestinationLookupText = null;

			StartDateFrom = null;
			StartDateTo = null;

			CompleteDateFrom = null;
			CompleteDateTo = null;
		}

		private bool CanExecuteClearFilters(object obj)
		{
			// Filters can't be cleared while a query is running.
			return !IsQueryExecuting;
		}

		/// <summary>
		/// Sends a deep copy that carries the edited jurisdiction rows, so SelectedRoute stays
		/// unchanged if the update fails. In that case the unsaved flag also stays set and Save
		/// remains enabled.
		/// </summary>
		private void ExecuteSave(object obj)
		{
			// Create copy of selected route.
			Route routeCopy = SelectedRoute.DeepCopy();

			// Override copy with state of viewmodel.
			routeCopy.Jurisdictions = RouteJurisdictionListViewModel.Items.ToArray();

			if (_routeDataService.Update(new List<Route> { routeCopy }))
			{
				// After success, the kept route gets its Version incremented and the saved
				// jurisdiction array, so it mirrors what was sent. A later Discard or Save then
				// starts from the saved state.
				SelectedRoute.Version++;
				SelectedRoute.Jurisdictions = routeCopy.Jurisdictions;

				// Indicate changes are saved.
				RouteJurisdictionListViewModel.HasUnsavedChanges = false;

				if (SaveSuccess != null)
				{
					SaveSuccess(this, EventArgs.Empty);
				}
			}
		}

		private bool CanExecuteSave(object obj)
		{
			return RouteJurisdictionListViewModel.HasUnsavedChanges;
		}

		private void ExecuteDiscard(object obj)
		{
			// Reloads the detail list from SelectedRoute.Jurisdictions, which holds the last
			// loaded or saved rows.
			RouteJurisdictionListViewModel.Populate(SelectedRoute.Jurisdictions);
		}

		private bool CanExecuteDiscard(object obj)
		{
			return RouteJurisdictionListViewModel.HasUnsavedChanges;
		}

		/// <summary>
		/// Stores exactly one form of the start date and nulls the other, so the precedence in
		/// RestoreSettings picks the right one. When StartDateFrom is null, neither setting is
		/// changed and the earlier stored value stays.
		/// </summary>
		private void UpdateUserSettings()
		{
			if (StartDateFrom is DateTime)
			{
				_viewSettings.StartDateFrom = (DateTime)StartDateFrom;
				_viewSettings.RelativeStartDateFrom = null;
			}
			else if (StartDateFrom is RelativeDateTime)
			{
				_viewSettings.RelativeStartDateFrom = StartDateFrom as RelativeDateTime;
				_viewSettings.StartDateFrom = null;
			}
		}

		private Worker _worker;
		private string _workerLookupText;
		private Equipment _equipment;
		private string _equipmentLookupText;
		private Depot _origin;
		private string _originLookupText;
		private Depot _destination;
		private string _destinationLookupText;
		private Object _startDateFrom;
		private Object _startDateTo;
		private Object _completeDateFrom;
		private Object _completeDateTo;
		private bool _isQueryExecuting;
		private string _executeQueryMessage;
		/// <summary>
		/// Used both as the page size requested from the server and as the threshold for the
		/// more-results message.
		/// </summary>
		private const int _retrievalPageSize = 500;
		private readonly IUnityContainer _container;
		private readonly ICustomLogger _logger;
		private readonly IEntityDataService<Route> _routeDataService;
		private readonly IUserMessageService _messageService;
		private DistanceByJurisdictionViewSettings _viewSettings;
		private string _retrievalInfoMessage;
	}
}
