/*
 * Backs an editor for one notification recipient. Populate copies a NotificationRecipient's
 * identifier, description, business unit key and subscription types into this view model. A set of
 * boolean properties lets a bound view switch event types on and off, Validate checks the edited
 * values, and PrepareItem writes them back onto an item. All the boolean properties read and
 * modify the single list _subscriptions, and several of them stand for a group of enum values
 * rather than one. Populate replaces that list and raises a change notification for every toggle,
 * and PrepareItem copies the list out as an array.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
	public class EventSubscriptionViewModel : EntityViewModel<NotificationRecipient>
	{
		private string _description;
		private string _identifier;
		private long _businessUnitEntityKey;
		/// <summary>
		/// Working list of subscribed types shared by every toggle. It stays null until Populate
		/// supplies a non-null array or a setter creates it empty. Getters treat null as nothing
		/// subscribed, while Validate rejects both a null and an empty list.
		/// </summary>
		private List<NotificationSubscriptionType> _subscriptions;

		public string Description
		{
			get { return _description; }

			set
			{
				// The equality check keeps a rebinding of the same text from raising a
				// notification; Identifier and BusinessUnitEntityKey follow the same rule.
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged(@"Description");
				}
			}
		}

		public string Identifier
		{
			get { return _identifier; }

			set
			{
				if (_identifier != value)
				{
					_identifier = value;
					OnPropertyChanged(@"Identifier");
				}
			}
		}

		public long BusinessUnitEntityKey
		{
			get { return _businessUnitEntityKey; }

			set
			{
				if (_businessUnitEntityKey != value)
				{
					_businessUnitEntityKey = value;
					OnPropertyChanged(@"BusinessUnitEntityKey");
				}
			}
		}

		/// <summary>
		/// Group toggle over RouteStatusChange, RouteCompletedByAdminApp and
		/// RouteArrivedByAdminApp. The getter is true when any one of them is present, so a list
		/// loaded with only RouteArrivedByAdminApp shows as checked. Setting the value then adds or
		/// removes all three together.
		/// </summary>
		public bool IsRouteStatusChangedSubscribed
		{
			get
			{
				if (_subscriptions != null)
				{
					return _subscriptions.Any(s => s == NotificationSubscriptionType.RouteStatusChange ||
						s == NotificationSubscriptionType.RouteCompletedByAdminApp || s == NotificationSubscriptionType.RouteArrivedByAdminApp);
				}

				return false;
			}
			set
			{
				// The list is created first because SetRouteStatusChangeSubscriptions calls
				// Contains, Add and Remove on it without a null check.
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				SetRouteStatusChangeSubscriptions(value);
				// Raised on every set, even when the list ends up unchanged.
				OnPropertyChanged(@"IsRouteStatusChangedSubscribed");
			}
		}

		/// <summary>
		/// Single-value toggle; the same pattern is repeated by the route and stop toggles that map
		/// to exactly one type.
		/// </summary>
		public bool IsRouteStartedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.RouteStarted);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					// The Contains check keeps RouteStarted from being added twice, and the
					// notification is raised only when it is actually added. Clearing always
					// raises, even if the value was absent.
					if (!_subscriptions.Contains(NotificationSubscriptionType.RouteStarted))
					{
						_subscriptions.Add(NotificationSubscriptionType.RouteStarted);
						OnPropertyChanged(@"IsRouteStartedSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.RouteStarted);
					OnPropertyChanged(@"IsRouteStartedSubscribed");
				}
			}
		}

		public bool IsRouteDepartedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.RouteDeparted);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.RouteDeparted))
					{
						_subscriptions.Add(NotificationSubscriptionType.RouteDeparted);
						OnPropertyChanged(@"IsRouteDepartedSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.RouteDeparted);
					OnPropertyChanged(@"IsRouteDepartedSubscribed");
				}
			}
		}

		public bool IsRouteArrivedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.RouteArrived);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.RouteArrived))
					{
						_subscriptions.Add(NotificationSubscriptionType.RouteArrived);
						OnPropertyChanged(@"IsRouteArrivedSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.RouteArrived);
					OnPropertyChanged(@"IsRouteArrivedSubscribed");
				}
			}
		}

		public bool IsDiagnosticCodeSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.DiagnosticTroubleCode);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.DiagnosticTroubleCode))
					{
						_subscriptions.Add(NotificationSubscriptionType.DiagnosticTroubleCode);
						OnPropertyChanged(@"IsDiagnosticCodeSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.DiagnosticTroubleCode);
					OnPropertyChanged(@"IsDiagnosticCodeSubscribed");
				}
			}
		}


		public bool IsRouteCompletedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.RouteCompleted);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.RouteCompleted))
					{
						_subscriptions.Add(NotificationSubscriptionType.RouteCompleted);
						OnPropertyChanged(@"IsRouteCompletedSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.RouteCompleted);
					OnPropertyChanged(@"IsRouteCompletedSubscribed");
				}
			}
		}

		public bool IsStopArrivedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.StopArrived);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.StopArrived))
					{
						_subscriptions.Add(NotificationSubscriptionType.StopArrived);
						OnPropertyChanged(@"IsStopArrivedSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.StopArrived);
					OnPropertyChanged(@"IsStopArrivedSubscribed");
				}
			}
		}

		/// <summary>
		/// Pairs StopStatusChanged with StopDetailStatusChanged. Unlike the route and worker
		/// groups, the getter needs both to be present, so a list holding only StopStatusChanged
		/// reads as false.
		/// </summary>
		public bool IsStopDetailStatusChangedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.StopDetailStatusChanged)
					&& _subscriptions.Contains(NotificationSubscriptionType.StopStatusChanged);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				// Setting true adds whichever of the two values is missing, so the getter returns
				// true afterwards; the notification is raised whether or not anything was added.
				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.StopStatusChanged))
					{
						_subscriptions.Add(NotificationSubscriptionType.StopStatusChanged);
					}

					if (!_subscriptions.Contains(NotificationSubscriptionType.StopDetailStatusChanged))
					{
						_subscriptions.Add(NotificationSubscriptionType.StopDetailStatusChanged);
					}

					OnPropertyChanged(@"IsStopDetailStatusChangedSubscribed");
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.StopStatusChanged);
					_subscriptions.Remove(NotificationSubscriptionType.StopDetailStatusChanged);
					OnPropertyChanged(@"IsStopDetailStatusChangedSubscribed");
				}
			}
		}

		public bool IsStopServicingSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.StopServicing);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.StopServicing))
					{
						_subscriptions.Add(NotificationSubscriptionType.StopServicing);
						OnPropertyChanged(@"IsStopServicingSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.StopServicing);
					OnPropertyChanged(@"IsStopServicingSubscribed");
				}
			}
		}

		public bool IsStopDepartedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.StopDeparted);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					if (!_subscriptions.Contains(NotificationSubscriptionType.StopDeparted))
					{
						_subscriptions.Add(NotificationSubscriptionType.StopDeparted);
						OnPropertyChanged(@"IsStopDepartedSubscribed");
					}
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.StopDeparted);
					OnPropertyChanged(@"IsStopDepartedSubscribed");
				}
			}
		}

		/// <summary>
		/// The getter looks only at StopCancelled, but the setter manages StopCancelledByAdminApp
		/// together with it.
		/// </summary>
		public bool IsStopCancelledSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.StopCancelled);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}


				if (value)
				{
					// Both values are added only when StopCancelled is missing. If StopCancelled
					// is already present, StopCancelledByAdminApp is neither checked nor added.
					if (!_subscriptions.Contains(NotificationSubscriptionType.StopCancelled))
					{
						_subscriptions.Add(NotificationSubscriptionType.StopCancelled);
						_subscriptions.Add(NotificationSubscriptionType.StopCancelledByAdminApp);
						OnPropertyChanged(@"IsStopCancelledSubscribed");
					}
				}
				else
				{
					// Clearing removes both values, so StopCancelledByAdminApp goes away with
					// StopCancelled.
					_subscriptions.Remove(NotificationSubscriptionType.StopCancelled);
					_subscriptions.Remove(NotificationSubscriptionType.StopCancelledByAdminApp);
					OnPropertyChanged(@"IsStopCancelledSubscribed");
				}
			}
		}

		/// <summary>
		/// Group toggle for WorkerOnline and WorkerOffline, where any one present reads as true.
		/// The setter adds or removes both through SetWorkerStatusChangeSubscriptions, which also
		/// needs the list to exist first.
		/// </summary>
		public bool IsWorkerStatusChangedSubscribed
		{
			get
			{
				if (_subscriptions != null)
				{
					return _subscriptions.Any(s => s == NotificationSubscriptionType.WorkerOnline ||
													s == NotificationSubscriptionType.WorkerOffline);
				}

				return false;
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				SetWorkerStatusChangeSubscriptions(value);
				OnPropertyChanged(@"IsWorkerStatusChangedSubscribed");
			}
		}

		/// <summary>
		/// This toggle and the three after it add their value without a Contains check and raise
		/// their notification on every set.
		/// </summary>
		public bool IsSendOrdersSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.SendOrders);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					_subscriptions.Add(NotificationSubscriptionType.SendOrders);
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.SendOrders);
				}

				OnPropertyChanged(@"IsSendOrdersSubscribed");
			}
		}

		public bool IsCriticalEventSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.CriticalEvent);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					_subscriptions.Add(NotificationSubscriptionType.CriticalEvent);
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.CriticalEvent);
				}

				OnPropertyChanged(@"IsCriticalEventSubscribed");
			}
		}

		public bool IsWorkflowTaskSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.WorkflowTaskChanged);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					_subscriptions.Add(NotificationSubscriptionType.WorkflowTaskChanged);
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.WorkflowTaskChanged);
				}

				OnPropertyChanged(@"IsWorkflowTaskSubscribed");
			}
		}

		public bool IsIgnitionStateChangedSubscribed
		{
			get
			{
				return _subscriptions != null && _subscriptions.Contains(NotificationSubscriptionType.IgnitionStateChange);
			}
			set
			{
				if (_subscriptions == null)
				{
					_subscriptions = new List<NotificationSubscriptionType>();
				}

				if (value)
				{
					_subscriptions.Add(NotificationSubscriptionType.IgnitionStateChange);
				}
				else
				{
					_subscriptions.Remove(NotificationSubscriptionType.IgnitionStateChange);
				}

				OnPropertyChanged(@"IsIgnitionStateChangedSubscribed");
			}
		}

        /// <summary>
        /// Read-only flag taken from UserPermissions.HasMilesAhead; no change notification is
        /// raised for it anywhere in this class.
        /// </summary>
        public bool IsMilesAheadEnabled
        {
            get
            {
                return UserPermissions.HasMilesAhead;
            }
        }

		/// <summary>
		/// Loads item into the editable properties. Identifier and business unit handling depend on
		/// editState, while description and subscriptions are copied the same way in both cases.
		/// </summary>
		public override void Populate(NotificationRecipient item, EntityEditState editState , Collection<NotificationRecipient> existingEntities)
		{
			// The base receives null in place of existingEntities.
			base.Populate(item, editState, null);

			// Only an existing recipient keeps its own identifier (null becomes empty) and
			// business unit key. A new one starts with an empty identifier and takes the business
			// unit key of SingleRegionContext.Current.
			if (editState == EntityEditState.Existing)
			{
				Identifier = item.Identifier ?? string.Empty;
				BusinessUnitEntityKey = item.BusinessUnitEntityKey;
			}
			else
			{
				Identifier = string.Empty;
				BusinessUnitEntityKey = SingleRegionContext.Current.BusinessUnitEntityKey.Value;
			}

			Description = item.Description ?? string.Empty;
			// ToList makes a separate list, so toggling here does not change the item's array
			// until PrepareItem writes a new one back. A null array leaves the list null, which
			// every getter reads as unsubscribed.
			_subscriptions = item.NotificationSubscriptionTypes != null ? item.NotificationSubscriptionTypes.ToList() : null;

			// The field was assigned directly, bypassing the setters, so each toggle's
			// notification is raised here so that bound views re-read the getters.
			OnPropertyChanged(@"IsRouteStatusChangedSubscribed");
			OnPropertyChanged(@"IsRouteStartedSubscribed");
			OnPropertyChanged(@"IsRouteDepartedSubscribed");
			OnPropertyChanged(@"IsRouteArrivedSubscribed");
			OnPropertyChanged(@"IsRouteCompletedSubscribed");
			OnPropertyChanged(@"IsStopArrivedSubscribed");
			OnPropertyChanged(@"IsStopDetailStatusChangedSubscribed");
			OnPropertyChanged(@"IsStopServicingSubscribed");
			OnPropertyChanged(@"IsStopDepartedSubscribed");
			OnPropertyChanged(@"IsStopCancelledSubscribed");
			OnPropertyChanged(@"IsWorkerStatusChangedSubscribed");
			OnPropertyChanged(@"IsSendOrdersSubscribed");
			OnPropertyChanged(@"IsCriticalEventSubscribed");
			OnPropertyChanged(@"IsWorkflowTaskSubscribed");
			OnPropertyChanged(@"IsIgnitionStateChangedSubscribed");
			OnPropertyChanged(@"IsDiagnosticCodeSubscribed");

			// Cleared last, after the Identifier, BusinessUnitEntityKey and Description setters
			// above have run.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Copies the edited values onto item after the base step. The subscription list goes out
		/// as a new array, or null when no list exists, and the unsaved flag is then cleared.
		/// </summary>
		public override void PrepareItem(ref NotificationRecipient item)
		{
			base.PrepareItem(ref item);

			item.Description = Description;
			item.Identifier = Identifier;
			// ToArray gives the item its own copy, so later toggles do not reach the item unless
			// PrepareItem runs again.
			item.NotificationSubscriptionTypes = _subscriptions?.ToArray();
			item.BusinessUnitEntityKey = BusinessUnitEntityKey;

			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Returns the first failing check, in this order: identifier, description, then
		/// subscriptions. base.Validate is reached only when all three pass, and both validators
		/// use the current UI culture.
		/// </summary>
		public override ValidationResult Validate()
		{
			// Validate 
			var result = NotificationRecipient.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			result = NotificationRecipient.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			// subscriptions validation
			if (_subscriptions == null || !_subscriptions.Any())
			{
				// A list emptied by clearing toggles counts the same as a null list. For example,
				// checking then unchecking IsRouteStartedSubscribed on a recipient with no
				// subscriptions leaves an empty list, which fails here.
				return new ValidationResult(false, ProjectResources.EventSubscriptionInvalidSubscriptions);
			}

			return base.Validate();
		}

		/// <summary>
		/// Adds each of the three route status types only when it is absent, or removes all three.
		/// The caller must make sure _subscriptions is not null, as the
		/// IsRouteStatusChangedSubscribed setter does.
		/// </summary>
		private void SetRouteStatusChangeSubscriptions (bool set)
		{
			// With set true, a list that already holds RouteStatusChange gains only the two
			// admin-app values, so the three stay single entries.
			if (set)
			{
				if (!_subscriptions.Contains(NotificationSubscriptionType.RouteStatusChange))
				{
					_subscriptions.Add(NotificationSubscriptionType.RouteStatusChange);
				}

				if (!_subscriptions.Contains(NotificationSubscriptionType.RouteCompletedByAdminApp))
				{
					_subscriptions.Add(NotificationSubscriptionType.RouteCompletedByAdminApp);
				}

				if (!_subscriptions.Contains(NotificationSubscriptionType.RouteArrivedByAdminApp))
				{
					_subscriptions.Add(NotificationSubscriptionType.RouteArrivedByAdminApp);
				}
			}
			else
			{
				_subscriptions.Remove(NotificationSubscriptionType.RouteStatusChange);
				_subscriptions.Remove(NotificationSubscriptionType.RouteCompletedByAdminApp);
				_subscriptions.Remove(NotificationSubscriptionType.RouteArrivedByAdminApp);
			}
		}

		/// <summary>
		/// Same add-if-absent or remove-both pattern for WorkerOnline and WorkerOffline. It also
		/// relies on the caller having created _subscriptions.
		/// </summary>
		private void SetWorkerStatusChangeSubscriptions(bool set)
		{
			if (set)
			{
				if (!_subscriptions.Contains(NotificationSubscriptionType.WorkerOnline))
				{
					_subscriptions.Add(NotificationSubscriptionType.WorkerOnline);
				}

				if (!_subscriptions.Contains(NotificationSubscriptionType.WorkerOffline))
				{
					_subscriptions.Add(NotificationSubscriptionType.WorkerOffline);
				}
			}
			else
			{
				_subscriptions.Remove(NotificationSubscriptionType.WorkerOnline);
				_subscriptions.Remove(NotificationSubscriptionType.WorkerOffline);
			}
		}
	}
}
