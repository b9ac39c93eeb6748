/*
 * Provides a dialog view model that works out territory target values from a chosen target type
 * and value. The calculate command starts the base class's background worker. That worker calls
 * Retrieve to ask the territory creation service for a result, or Calculate to derive one locally
 * from the recurring orders' summed parameters. Both methods gather the recurring orders by
 * publishing an event carrying an empty list, which subscribers fill. Closing raises RequestClose
 * and then disposes the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
	public class PrimaryCriteriaCalculatorViewModel : PrimaryCriteriaBaseViewModel, IDialogViewModel
	{
		private CalculateCreateTerritoriesTargetsParameters.TargetType _targetType;

		private object _targetValue;

		public PrimaryCriteriaCalculatorViewModel(
			IEventAggregator eventAggregator,
			ITerritoryCreationService territoryCreationService,
			ICustomLogger logger,
			ITerritoryDataStore datastore)
			: base(eventAggregator, territoryCreationService, logger, datastore)
		{
			// Both commands report they can always execute, and calculation runs on the base
			// class's background worker.
			CalculateCommand = new DelegateCommandEx(CalculatedTerritoryValuesExecute, CanCalcualtedTerritoryExecute, true);
			Close = new DelegateCommandEx(FireRequestClose, CanCloseExecute, _logger, true);
			// Defaults to an order count of zero, so Calculate returns empty values until the user
			// enters a positive target.
			this._targetValue = 0;
			this._targetType = CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfOrders;
			HeaderViewModels = new List<SummaryItemViewModel>();
		}

		public object TargetValue
		{
			get
			{
				return this._targetValue;
			}

			set
			{
				// This compares object references, so a newly boxed number equal to the current
				// one still counts as a change and raises the notification.
				if (value != TargetValue)
				{
					this._targetValue = value;
					OnPropertyChanged("TargetValue");
				}
			}
		}

		public CalculateCreateTerritoriesTargetsParameters.TargetType TargetType
		{
			get
			{
				return this._targetType;
			}

			set
			{
				if (TargetType != value)
				{
					this._targetType = value;
					OnPropertyChanged("TargetType");
				}
			}
		}

		public ICommand CalculateCommand
		{
			get;
			private set;
		}

		#region IDialogViewModel
		public event Action<object> RequestClose;
		public ICommand Close
		{
			get;
			private set;
		}
		#endregion

		public List<SummaryItemViewModel> HeaderViewModels
		{
			get;
			set;
		}

		protected override CreateTerritoriesTargetValues Retrieve()
		{
			var parameters = new CalculateCreateTerritoriesTargetsParameters();
			// Reads the current planning session key through .Value, so it depends on a key being
			// present.
			parameters.SessionEntityKey = PlanningSessionContext.GetCurrentSessionKey().Value;
			parameters.Target = this.TargetType;
			if (this._targetType == CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime)
			{
				// For ServiceTime the value must hold a TimeSpan, and its tick count is sent as
				// the numeric target.
				TimeSpan times = (TimeSpan)this.TargetValue;
				parameters.TargetValue = times.Ticks;
			}
			else
			{
				parameters.TargetValue = Double.Parse(TargetValue.ToString());
			}

			List<RecurringOrder> selectedRecurringOrders = new List<RecurringOrder>();

			// Subscribers to the event fill this list with the currently selected recurring
			// orders.
			this._eventAggregator
				.GetEvent<RequestSelectedEntitiesEvent<RecurringOrder>>()
				.Publish(selectedRecurringOrders);

			return this._territoryCreationService.CalculateCreateTerritoriesValues(parameters, selectedRecurringOrders.Select(r => r.DomainInstance));
		}

		protected override CreateTerritoriesTargetValues Calculate()
		{
			// If the order retrieval does not finish, empty values are returned.
			if (!CheckAndWaitForOrderRetrieval())
				return new CreateTerritoriesTargetValues();
			Double targetValue = 0;

			if (this._targetType == CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime)
			{
				// For ServiceTime a value that is not a TimeSpan leaves the target at zero, which
				// returns empty values below.
				if (TargetValue is TimeSpan)
				{
					targetValue = ((TimeSpan)TargetValue).Ticks;
				}
			}
			else
			{
				targetValue = Double.Parse(TargetValue.ToString());
			}
			var availableRecurringOrders = new List<RecurringOrder>();
			_eventAggregator
				.GetEvent<RequestSelectedEntitiesEvent<RecurringOrder>>()
				.Publish(availableRecurringOrders);

			// With nothing selected, every recurring order in the data store is used instead.
			if (!availableRecurringOrders.Any())
			{
				availableRecurringOrders.AddRange(_territoryDataStore.GetRecurringOrders()); 
			}

			if (targetValue <= 0)
			{
				return new CreateTerritoriesTargetValues();
			}

			var totalTargetParameters = TerritoryCalculator.SumTargetParameters(availableRecurringOrders);

			int divisionNumber = 0;
			if (TargetType == CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfOrders)
			{
				// For NumberOfOrders the target is used directly as the number of territories,
				// with any fraction dropped.
				divisionNumber = (int)targetValue;
			}
			else
			{
				// The enum's integer value indexes the summed parameters, so the enum's order has
				// to match the order of the sums. For example, a total of 1000 and a target of 300
				// give 3 divisions, since 3.33 is truncated.
				int targetIndex = (int)TargetType;
				divisionNumber = (Int32)(totalTargetParameters[targetIndex] / targetValue);
			}

			return TerritoryCalculator.CalculateTargetValues(totalTargetParameters, divisionNumber);
		}

		private void FireRequestClose(object o)
		{
			if (RequestClose != null)
			{
				RequestClose(o);
			}
			// The view model is disposed even when nothing is subscribed to RequestClose.
			this.Dispose();
		}

		private bool CanCloseExecute(object o)
		{
			return true;
		}

		private bool CanCalcualtedTerritoryExecute(object arg)
		{
			return true;
		}

		private void CalculatedTerritoryValuesExecute(object obj)
		{
			RunBackgroudWorker();
		}
	}
}
