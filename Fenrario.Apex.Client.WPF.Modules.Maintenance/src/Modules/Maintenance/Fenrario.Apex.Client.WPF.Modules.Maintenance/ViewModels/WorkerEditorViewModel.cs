namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Text;
	using Microsoft.Practices.Prism.Events;
	using Microsoft.Practices.Unity;
	using Fenrario.Apex.Client.Common.Core.Models;
	using Fenrario.Apex.Client.Common.Foundation.Extensions;
	using Fenrario.Apex.Client.Common.Foundation.Interfaces;
	using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

	/// <summary>
	/// Represents an editable view of <see cref="Worker"/>
	/// </summary>
	public class WorkerEditorViewModel : EntityEditorViewModel<Worker>
	{
		/// <summary>
		/// The custom logger.
		/// </summary>
		private readonly ICustomLogger _customLogger;

		/// <summary>
		/// The routeing service.
		/// </summary>
		private readonly IRouteManipulationService _routingService;

		/// <summary>
		/// The event aggregator.
		/// </summary>
		private readonly IEventAggregator _eventAggregator;

		/// <summary>
		/// The last worker created or updated.
		/// </summary>
		private Worker _savedWorker;

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkerEditorViewModel"/> class.
		/// </summary>
		/// <param name="container">The container for dependency injection.</param>
		/// <param name="userMessageService">The user message service.</param>
		/// <param name="customLogger">The custom logger.</param>
		/// <param name="routingService">The routing service.</param>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="entityDataService">The entity data service.</param>
		public WorkerEditorViewModel(
			IUnityContainer container,
			IUserMessageService userMessageService,
			ICustomLogger customLogger,
			IRouteManipulationService routingService,
			IEventAggregator eventAggregator,
			IEntityDataService<Worker> entityDataService)
			: base(container, entityDataService, userMessageService, customLogger)
		{
			// Each Subscribe in this constructor is paired with an Unsubscribe in OnDispose; keep
			// the two in step when adding events.
			_customLogger = customLogger;
			_routingService = routingService;

			_eventAggregator = eventAggregator;
			// These handlers are the only writers of _savedWorker. SaveCurrentEntity reads it
			// after Create or Update returns, so the mobile password is sent only if one of these
			// events has delivered a worker by then.
			_eventAggregator.GetEvent<EntitiesCreatedEvent<Worker>>().Subscribe(this.HandleWorkersCreated);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<Worker>>().Subscribe(this.HandleWorkersUpdated);
		}

		/// <summary>
		/// Saves the current entity.
		/// </summary>
		/// <param name="view">The current view we are starting in</param>
		protected override void SaveCurrentEntity(object view)
		{
			// A fresh Worker is filled in by the item view model. Any mode other than Edit,
			// including cloning, is saved as an Add.
			var item = new Worker();

			if (EditorMode != EntityEditorMode.Edit)
			{
				item.Action = ActionType.Add;
			}
			else
			{
				item.Action = ActionType.Update;
			}

			CurrentItemViewModel.PrepareItem(ref item);

			var saveList = new List<Worker> { item };
			bool savedSuccessfully = false;

			if (EditorMode == EntityEditorMode.Edit)
			{
				savedSuccessfully = EntityDataService.Update(saveList);
			}
			else
			{
				savedSuccessfully = EntityDataService.Create(saveList);
			}

			if (savedSuccessfully)
			{
				// The password is sent only after the worker itself saved. It goes to
				// _savedWorker, the worker carried by the last created or updated event, not to
				// the local item, and _savedWorker is not cleared between saves.
				var workerViewModel = this.CurrentItemViewModel as WorkerViewModel;
				if (workerViewModel.SaveMobileWorkerPassword && _savedWorker != null)
				{
					this.UpdateWorkerMobileDevicePassword(_savedWorker, workerViewModel.MobileWorkerPassword);
				}

				// On a failed save the editor stays on the current entity so the user can correct
				// it.
				GoToNextEntity(view);
			}
		}

		/// <summary>
		/// Called when the object is being disposed.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();

			_eventAggregator.GetEvent<EntitiesCreatedEvent<Worker>>()
							.Unsubscribe(this.HandleWorkersCreated);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<Worker>>()
							.Unsubscribe(this.HandleWorkersUpdated);
		}

		/// <summary>
		/// Called to update the mobile devices password.
		/// </summary>
		/// <param name="worker">The item.</param>
		/// <param name="newPassword">The new Worker mobile device password.</param>
		private void UpdateWorkerMobileDevicePassword(Worker worker, string newPassword)
		{
			// Password failures are shown and logged but not rethrown, so GoToNextEntity still
			// runs after a rejected password; the worker record is already saved by then.
			// Exceptions of any other type propagate to the caller.
			try
			{
				using (_customLogger.CreateInfoScope("IRoutingService.SetWorkerPassword"))
				{
					_routingService.SetWorkerMobilePassword(worker, newPassword);
				}
			}
			catch (FaultException<TransferErrorCode> workerPasswordFaultException)
			{
				var message = workerPasswordFaultException.Detail.Status.ToLocalizedString();
				UserMessageService.ShowMessage(message, ProjectResources.PasswordValidationTitle);
				_customLogger.LogError("Exception thrown when updating " + worker + "'s mobile password on server.", workerPasswordFaultException, false);
			}
			catch (FaultException<PasswordPolicyViolation[]> passwordPolicyViolationFaultException)
			{
				var passwordPolicies = new StringBuilder();
				// Each policy violation becomes one line of the message shown to the user.
				foreach (var policyViolation in passwordPolicyViolationFaultException.Detail)
				{
					passwordPolicies.AppendLine(policyViolation.Type.ToLocalizedString());
				}

				UserMessageService.ShowMessage(passwordPolicies.ToString(), ProjectResources.PasswordValidationTitle);
				_customLogger.LogError("Exception thrown when updating " + worker + "'s mobile password on server.", passwordPolicyViolationFaultException, false);
			}
			catch (ProtocolException protocolException)
			{
				UserMessageService.ShowMessage(ProjectResources.ProxyFailedError, ProjectResources.ProxyFailedTitle);
				_customLogger.LogError("Exception thrown when updating " + worker + "'s mobile password on server.", protocolException, false);
			}
		}

		/// <summary>
		/// Handles the workers created event.
		/// </summary>
		/// <param name="newItems">The new items.</param>
		private void HandleWorkersCreated(List<Worker> newItems)
		{
			// Only the first worker of the batch is kept. A null or empty list leaves the previous
			// value in place.
			if (newItems != null && newItems.Count > 0)
			{
				_savedWorker = newItems[0];
			}
		}

		/// <summary>
		/// Handles the workers updated event.
		/// </summary>
		/// <param name="updatedItems">The updated items.</param>
		private void HandleWorkersUpdated(List<Worker> updatedItems)
		{
			if (updatedItems != null && updatedItems.Count > 0)
			{
				_savedWorker = updatedItems[0];
			}
		}
	}
}
