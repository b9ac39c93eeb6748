/*
 * Drives the send-orders screen. The user picks a routing session or an explicit route list, sets
 * export options, and submits a job through ISendOrdersService. SendCommandExecute checks that the
 * output file can be written, builds the request in GetParameters and keeps the returned job key.
 * HandleSendOrdersJobInfoUpdated then follows only that job. When the job completes it writes the
 * file, updates route phase and status, runs the post-processor, and sets the final State on the
 * UI thread. The State setter drives the status text and progress bar. Options are loaded per
 * region by RestoreSettings and written back by SaveSettings after a job, on region change and on
 * dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using SessionMode = Fenrario.Apex.Client.Common.Core.Models.SessionMode;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
	/// <summary>
	/// Template, FilePathOverride, IsProcessing, the status properties and the settings hooks are
	/// not declared here, so they come from EntityTransferViewModel.
	/// </summary>
	public class SendOrdersViewModel : EntityTransferViewModel
	{
		/// <summary>
		/// Holds the text of the routing session lookup. Validate uses it to tell "nothing entered"
		/// from "text entered that did not resolve to a session".
		/// </summary>
		private string _selectedRoutingSessionLookupText = string.Empty;

		/// <summary>
		/// Each of the four event subscriptions made here is undone in OnDispose. The settings
		/// object is kept so that RestoreSettings reads from it and SaveSettings writes into it.
		/// </summary>
		public SendOrdersViewModel(ISendOrdersService sendOrdersService, IProgressBarViewModel progressBarViewModel, IUserMessageService userMessageService, IApplicationStatusService statusService, IEntityRefreshDataService<Route> routeRefreshDataService, ICustomLogger logger, EntityTransferPersistableSettings entityTransferSettings, IUnityContainer container, EventAggregator eventAggregator)
			: base(container, userMessageService, statusService, progressBarViewModel, logger, entityTransferSettings, eventAggregator)
		{
			_sendOrdersService = sendOrdersService;
			_routeRefreshDataService = routeRefreshDataService;

			TitleInfo.Title = ProjectResources.SendOrdersTitle;

			InitializeCommands();

			_sendOrderViewSettings = entityTransferSettings.SendOrdersViewSettings;

			EventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Subscribe(HandleRegionContextChangeCompletedEvent);
			EventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChangedEvent);
			EventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(HandleRouteDeleteEvent);
			EventAggregator.GetEvent<EntitiesUpdatedEvent<SendOrdersJobInfo>>().Subscribe(HandleSendOrdersJobInfoUpdated);
		}

		/// <summary>
		/// Accepts routes only when they all belong to one routing session. Example: session keys
		/// 5, 5, 7 give two distinct keys, so an error message is shown and neither the session nor
		/// Routes changes. An empty list gives zero keys and takes the same error path.
		/// </summary>
		public void Populate(List<Route> routes)
		{
			var distinctSessionKeys = new List<long>(routes
				.Select(r => r.RoutingSession.EntityKey)
				.Distinct());
			if (distinctSessionKeys.Count == 1)
			{
				// All routes are from the same session and can be processed.
				var newSelectedSession = (DailyRoutingSession) routes[0].RoutingSession;
				if (!ReferenceEquals(_selectedRoutingSession, newSelectedSession))
				{
					_selectedRoutingSession = newSelectedSession;
					OnPropertyChanged("SelectedRoutingSession");
					OnPropertyChanged("CanChangePhaseAfterSend");
					_selectedRoutingSessionLookupText = newSelectedSession.ToString();
					// Advanced sessions always send with the NotDeployed phase.
					// CanChangePhaseAfterSend is false for them, so the user cannot pick another
					// phase.
					if (_selectedRoutingSession.Mode == SessionMode.Advanced)
					{
						PostSendOrdersRoutePhase = RoutePhase.NotDeployed;
					}
				}
				// Routes is an auto-property with no change notification, so both Routes and the
				// derived HasRoutes are raised by hand.
				Routes = new ObservableCollection<Route>(routes);
				OnPropertyChanged("Routes");
				OnPropertyChanged("HasRoutes");
			}
			else
			{
				UserMessageService.ShowErrorMessage(ProjectResources.SendOrdersRoutingSessionError, ProjectResources.SendOrdersErrorTitle);
			}
		}

		/// <summary>
		/// Goes through the SelectedRoutingSession setter, so any route list is cleared if the
		/// context session differs from the current one.
		/// </summary>
		public void PopulateWithContextSession()
		{
			SelectedRoutingSession = RoutingSessionContext.Current.Session;
		}

		/// <summary>
		/// Resetting State first clears the status text and progress from any earlier run before
		/// the options are reloaded for the current region.
		/// </summary>
		public void RestoreSettings()
		{
			State = SendOrdersState.Initial;

			// UpdateSelectedEntityTransferTemplateSet also resolves Template. It becomes null when
			// the set is not found or has no "SendOrder" template, which then disables
			// SendCommand.
			TransferTemplateSet templateSet = EntityLookupTool.LookupEntityByKey<TransferTemplateSet>(SelectedEntityTransferTemplateSetEntityKey, false, false);
			UpdateSelectedEntityTransferTemplateSet(templateSet);

			// The file path override is stored per region key. With no region, or no entry for
			// this region, FilePathOverride keeps whatever value it already had.
			if (SingleRegionContext.Current.RegionEntityKey.HasValue)
			{
				long regionEntityKey = SingleRegionContext.Current.RegionEntityKey.Value;
				if (_sendOrderViewSettings.FilePathOverrides.ContainsKey(regionEntityKey))
				{
					FilePathOverride = _sendOrderViewSettings.FilePathOverrides[regionEntityKey];
				}
			}

			IncludeNonImportedOrders = _sendOrderViewSettings.IncludeNonImportedOrders;
			IncludeNonServiceableStops = _sendOrderViewSettings.IncludeNonServiceableStops;
			IncludeOriginalOrderRecordsInOutput = _sendOrderViewSettings.IncludeOriginalOrderRecordsInOutput;
			TimeZoneOption = _sendOrderViewSettings.TimeZoneOption;
			TimeZone = _sendOrderViewSettings.TimeZone;
			KeepCurrentPhaseStatusAfterSend = _sendOrderViewSettings.KeepCurrentPhaseStatusAfterSend;
			PostSendOrdersRoutePhase = _sendOrderViewSettings.PostSendOrdersRoutePhase;
			LatLongFormat = _sendOrderViewSettings.LatLongFormat;
			StopNumberFormat = _sendOrderViewSettings.StopNumberFormat;
			LatLongPrecision = _sendOrderViewSettings.LatLongPrecision;
			IncludeFieldNamesAsFirstRow = _sendOrderViewSettings.IncludeFieldNamesAsFirstRow;
			UseLatLonSuffix = _sendOrderViewSettings.UseLatLonSuffix;
			DoNotGenerateOutputFile = _sendOrderViewSettings.DoNotGenerateOutputFile;

			// The LatLongFormat setter returns early when the value is unchanged, so this makes
			// sure the decimal flag is set in that case too. It only ever sets the flag to true.
			if (LatLongFormat == CoordinateFormat.DecimalDegree)
			{
				UsingDecimalFormat = true;
			}

			// Without the order-locking feature bit, locking is forced off, so GetParameters never
			// asks the service to lock orders.
			if(UserPermissions.Current.PurchasedFeatures.HasFlag(PurchasableFeatures.AdvancedRoutingOrderLocking))
			{
				LockOrdersAfterSending = _sendOrderViewSettings.LockOrdersAfterSending;
			}
			else
			{
				LockOrdersAfterSending = false;
			}
		}

		//Template options
		public bool IncludeNonImportedOrders
		{
			get { return _includeNonImportedOrders; }
			set
			{
				if (_includeNonImportedOrders != value)
				{
					_includeNonImportedOrders = value;
					OnPropertyChanged("IncludeNonImportedOrders");
				}
			}
		}

		public bool IncludeNonServiceableStops
		{
			get { return _includeNonServiceableStops; }
			set
			{
				if (_includeNonServiceableStops != value)
				{
					_includeNonServiceableStops = value;
					OnPropertyChanged("IncludeNonServiceableStops");
				}
			}
		}

		public bool IncludeOriginalOrderRecordsInOutput
		{
			get { return _includeOriginalOrderRecordsInOutput; }
			set
			{
				if (_includeOriginalOrderRecordsInOutput != value)
				{
					_includeOriginalOrderRecordsInOutput = value;
					OnPropertyChanged("IncludeOriginalOrderRecordsInOutput");
				}
			}
		}

		/// <summary>
		/// True only for Delimited or FixedLength "SendOrder" templates. A null template set or a
		/// missing template gives false. GetParameters ANDs this with the user's choice, so a
		/// checked box is ignored for other file types.
		/// </summary>
		public bool EnableIncludeFieldNamesAsFirstRowCheckBox
		{
			get
			{
				EntityTransferTemplate sendOrderTemplate = SelectedEntityTransferTemplateSet?.GetTransferTemplate<EntityTransferTemplate>("SendOrder");
				return sendOrderTemplate != null && (sendOrderTemplate.FileType == TransferFileType.Delimited || sendOrderTemplate.FileType == TransferFileType.FixedLength);
			}
		}

		public bool EnableIncludeOriginalOrderRecordsCheckBox
		{
			get
			{
				return IsCurrentTemplateFileTypeFixedLength("SendOrder");
			}
		}

		/// <summary>
		/// CanChangePhaseAfterSend depends on this value, so it is raised as well.
		/// </summary>
		public bool KeepCurrentPhaseStatusAfterSend
		{
			get { return _keepCurrentPhaseStatusAfterSend; }
			set
			{
				if (_keepCurrentPhaseStatusAfterSend != value)
				{
					_keepCurrentPhaseStatusAfterSend = value;
					OnPropertyChanged("KeepCurrentPhaseStatusAfterSend");
					OnPropertyChanged("CanChangePhaseAfterSend");
				}
			}
		}

		/// <summary>
		/// True only when the current phase is not kept, a session is selected and that session is
		/// not in Advanced mode.
		/// </summary>
		public bool CanChangePhaseAfterSend
		{
			get
			{
				if (!KeepCurrentPhaseStatusAfterSend && SelectedRoutingSession != null && SelectedRoutingSession.Mode != SessionMode.Advanced)
				{
					return true;
				}
				return false;
			}
		}

		// MM-11429 Checks the users notifcations to see if Send Orders skipped notifcation is enabled
		public bool IsSendOrdersEnabled
		{
			// Every read resolves the data service and queries the server. It fetches the first
			// page of at most 500 NotificationRecipient records and looks only for recipients in
			// the current business unit. Records past the first 500 are not examined.
			get
			{
				EventSubscriptionDataService dataService = Container.Resolve<EventSubscriptionDataService>();
				RetrievalOptions retrievalOptions = new RetrievalOptions
				{
					PageIndex = 0,
					PageSize = 500,					
					Paged = true,
					ReturnTotalItems = true,
					ReturnTotalPages = true,
					Order = null
				};
				
				// The server filter is an AND of GetQueryExpressions. The base implementation
				// returns no expressions.
				retrievalOptions.Expression = new AndExpression(ExpressionTool.ConvertToServerExpressionList(GetQueryExpressions())
						.ToArray());

				retrievalOptions.IncludeDeleted = false;
				retrievalOptions.Type = "NotificationRecipient";
				retrievalOptions.PropertyInclusionMode = PropertyInclusionMode.IncludeAll;
				retrievalOptions.PropertyOptions = null;
				var notifcations = dataService.RetrieveResults(retrievalOptions).Items;
				foreach (var entity in notifcations)
				{
					var notificationRecipient = (NotificationRecipient)entity;
					if (SingleRegionContext.Current.BusinessUnitEntityKey == notificationRecipient.BusinessUnitEntityKey)
					{
						string[] subscriptionTypes = notificationRecipient.ListOfNotificationSubscriptionType_NotificationSubscriptionTypes;
						if (subscriptionTypes != null)
						{
							foreach (var type in subscriptionTypes)
							{
								// Subscription types arrive as strings, so the enum member is
								// compared by its name.
								if (type == NotificationSubscriptionType.SendOrderSkippedRecordCount.ToString())
								{
									return true;
								}
							}
						}
						
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// A virtual hook that lets subclasses add filters to the IsSendOrdersEnabled query. The
		/// base version returns an empty array.
		/// </summary>
		protected virtual SimpleExpressionBase[] GetQueryExpressions()
		{
			List<SimpleExpressionBase> expr = new List<SimpleExpressionBase>();			
			return expr.ToArray();
		}

		public Func<RetrievalOptions, RetrievalInformation, RetrievalResults> DataRetrievalFunction { get; set; }

		/// <summary>
		/// The target phase used by FilterRoutePhaseTransitions once a job completes. It is forced
		/// to NotDeployed whenever an Advanced session is selected.
		/// </summary>
		public RoutePhase PostSendOrdersRoutePhase
		{
			get { return _postSendOrdersRoutePhase; }
			set
			{
				if (_postSendOrdersRoutePhase != value)
				{
					_postSendOrdersRoutePhase = value;
					OnPropertyChanged("PostSendOrdersRoutePhase");
				}
			}
		}

		public bool LockOrdersAfterSending
		{
			get { return _lockOrdersAfterSending; }
			set
			{
				if (_lockOrdersAfterSending != value)
				{
					_lockOrdersAfterSending = value;
					OnPropertyChanged("LockOrdersAfterSending");
				}
			}
		}

		/// <summary>
		/// When set, the writability check and the file write are skipped, and the no-file
		/// completion message is shown. The job itself is still submitted.
		/// </summary>
		public bool DoNotGenerateOutputFile
		{
			get { return _doNotGenerateOutputFile; }
			set
			{
				if (_doNotGenerateOutputFile != value)
				{
					_doNotGenerateOutputFile = value;
					OnPropertyChanged("DoNotGenerateOutputFile");
				}
			}
		}

		public bool IncludeFieldNamesAsFirstRow
		{
			get { return _includeFieldNamesAsFirstRow; }
			set
			{
				if (_includeFieldNamesAsFirstRow != value)
				{
					_includeFieldNamesAsFirstRow = value;
					OnPropertyChanged("IncludeFieldNamesAsFirstRow");
				}
			}
		}

		/// <summary>
		/// On a change of identity the existing route collection is cleared in place and HasRoutes
		/// is raised. The lookup text and the Advanced-mode phase reset run for any non-null value,
		/// even the same session. Setting null leaves the old lookup text unchanged.
		/// </summary>
		public DailyRoutingSession SelectedRoutingSession
		{
			get { return _selectedRoutingSession; }
			set
			{
				if (!ReferenceEquals(_selectedRoutingSession, value))
				{
					_selectedRoutingSession = value;
					OnPropertyChanged("SelectedRoutingSession");
					OnPropertyChanged("CanChangePhaseAfterSend");
					if (Routes != null)
					{
						Routes.Clear();
						OnPropertyChanged("HasRoutes");
					}
				}
				if (value != null)
				{
					_selectedRoutingSessionLookupText = value.ToString();
					if (_selectedRoutingSession.Mode == SessionMode.Advanced)
					{
						PostSendOrdersRoutePhase = RoutePhase.NotDeployed;
					}
				}
			}
		}

		public CoordinateFormat LatLongFormat
		{
			get { return _latLongFormat; }
			set
			{
				// Returning early keeps UsingDecimalFormat and the change notifications from
				// firing when the format is unchanged. The flag is updated before the new format
				// is stored.
				if (_latLongFormat == value) return;
				UsingDecimalFormat = (value == CoordinateFormat.DecimalDegree);

				OnPropertyChanged("UsingDecimalFormat");
				_latLongFormat = value;
				OnPropertyChanged("LatLongFormat");
			}
		}

		public SendOrdersParameters.StopNumberFormat StopNumberFormat
		{
			get { return _stopNumberFormat; }
			set
			{
				if (_stopNumberFormat == value) return;
				_stopNumberFormat = value;
				OnPropertyChanged("StopNumberFormat");
			}
		}

		public WorldTimeZone TimeZone
		{
			get { return _timeZone; }
			set
			{
				if (TimeZone != value)
				{
					_timeZone = value;
					OnPropertyChanged("TimeZone");
				}
			}
		}

		public SendOrdersParameters.SendOrdersTimeZoneOption TimeZoneOption
		{
			get { return _timeZoneOption; }
			set
			{
				if (_timeZoneOption != value)
				{
					_timeZoneOption = value;
					OnPropertyChanged("TimeZoneOption");
				}
			}
		}

		/// <summary>
		/// Stays null until Populate runs. Code that changes it must raise HasRoutes itself,
		/// because nothing here observes the collection.
		/// </summary>
		public ObservableCollection<Route> Routes { get; set; }

		/// <summary>
		/// Derived from Routes, so it is raised by hand after every change to the list.
		/// </summary>
		public bool HasRoutes
		{
			get { return Routes != null && Routes.Count > 0; }
		}

		public ICommand ClearRoutesCommand { get; set; }

		public ICommand RemoveSelectedRoutesCommand { get; set; }

		public ICommand SendCommand { get; set; }

		public ICommand CancelJobCommand { get; set; }

		public string SelectedRoutingSessionLookupText
		{
			get { return _selectedRoutingSessionLookupText; }
			set
			{
				if (_selectedRoutingSessionLookupText != value)
				{
					_selectedRoutingSessionLookupText = value;
					OnPropertyChanged("SelectedRoutingSessionLookupText");
				}
			}
		}

		public int LatLongPrecision
		{
			get { return _latLongPrecision; }
			set
			{
				if (_latLongPrecision != value)
				{
					_latLongPrecision = value;
					OnPropertyChanged("LatLongPrecision");
				}
			}
		}

		public bool UseLatLonSuffix
		{
			get { return _useLatLonSuffix; }
			set
			{
				if (_useLatLonSuffix != value)
				{
					_useLatLonSuffix = value;
					OnPropertyChanged("UseLatLonSuffix");
				}
			}
		}

		public bool UsingDecimalFormat
		{
			get { return _usingDecimalFormat; }
			set
			{
				if (_usingDecimalFormat != value)
				{
					_usingDecimalFormat = value;
					OnPropertyChanged("UsingDecimalFormat");
				}
			}
		}

		/// <summary>
		/// Sent to the job as ServiceTimeFormat. It is not among the options that RestoreSettings
		/// and SaveSettings carry.
		/// </summary>
		public SendOrdersParameters.VariableServiceTimeFormat VariableServiceTimeFormat
		{
			get { return _variableServiceTimeFormat; }
			set
			{
				if (_variableServiceTimeFormat != value)
				{
					_variableServiceTimeFormat = value;
					OnPropertyChanged("VariableServiceTimeFormat");
				}
			}
		}

		/// <summary>
		/// Cancel is offered only while the file is being created or the post-processor is running.
		/// CancelJobCanExecute uses the same value.
		/// </summary>
		public bool ShowCancel
		{
			get
			{
				return ((_state == SendOrdersState.CreatingFile) || (_state == SendOrdersState.Postprocessing));
			}
		}

		private SendOrdersState State
		{
			get { return _state; }
			// There is no equality check, so every assignment reapplies the status text, progress
			// and status service calls. Each branch sets IsProcessing, which SendCommandCanExecute
			// reads to block a second send.
			set
			{
				_state = value;

				if (_state == SendOrdersState.Initial)
				{
					IsProcessing = false;
					StatusHeader = ProjectResources.SendOrdersTitle;
					StatusDetail = ProjectResources.ReadyToSendOrdersCaption;
					ProgressBarViewModel.IsProgressBarIndeterminate = false;
					ProgressBarViewModel.ProgressValue = 0;
					StatusService.EndProgressForView(this);
					StatusService.ChangeStatusForView(this, string.Empty);
				}
				else if (_state == SendOrdersState.CreatingFile)
				{
					IsProcessing = true;
					// The output path is FilePathOverride when set, otherwise the template's path.
					// SendCommandExecute and HandleSendOrdersJobInfoUpdated use the same fallback.
					string fileWithPath = FilePathOverride;
					if (string.IsNullOrEmpty(fileWithPath))
					{
						fileWithPath = Template.FileNameWithPath;
					}
					StatusHeader = ProjectResources.SendOrdersTitle;
					StatusDetail = string.Format(ProjectResources.CreatingFileCaptionFormat, fileWithPath);
					StatusService.StartProgressForView(this, false, 0, 1, false, null);
					StatusService.ChangeStatusForView(this, StatusDetail);
				}
				else if (_state == SendOrdersState.Postprocessing)
				{
					// This state does not touch the progress bar. It only updates the status text
					// while the post-processor starts.
					IsProcessing = true;
					StatusHeader = ProjectResources.SendOrdersTitle;
					// Executing send orders post processing recipe.
					StatusDetail = ProjectResources.PostprocessorExecutingCaption;
					StatusService.ChangeStatusForView(this, StatusDetail);
				}
				else if (_state == SendOrdersState.Complete)
				{
					IsProcessing = false;
					StatusHeader = ProjectResources.SendOrdersTitle;
					StatusDetail = ProjectResources.SendOrdersCompleteCaption;
					ProgressBarViewModel.IsProgressBarIndeterminate = false;
					ProgressBarViewModel.ProgressValue = 1;
					StatusService.EndProgressForView(this);
					StatusService.ChangeStatusForView(this, StatusHeader);
				}
				else if (_state == SendOrdersState.Error)
				{
					IsProcessing = false;
					StatusHeader = ProjectResources.ErrorDuingSendOrdersCaption;
					// Reads _errorMessage, so callers must set the message before assigning Error.
					// Both SendCommandExecute and the UI callback in the job handler do so.
					StatusDetail = _errorMessage;
					ProgressBarViewModel.IsProgressBarIndeterminate = false;
					ProgressBarViewModel.ProgressValue = 1;
					StatusService.EndProgressForView(this);
					StatusService.ChangeStatusForView(this, StatusHeader);
				}
				else if (_state == SendOrdersState.Cancelled)
				{
					IsProcessing = false;
					StatusHeader = ProjectResources.StateCanceledCaption;
					StatusDetail = ProjectResources.StateCanceledCaption;
					ProgressBarViewModel.IsProgressBarIndeterminate = false;
					ProgressBarViewModel.ProgressValue = 1;
					StatusService.EndProgressForView(this);
					StatusService.ChangeStatusForView(this, StatusHeader);
				}

				// Raised after every branch so the Cancel button follows the new state.
				OnPropertyChanged("ShowCancel");
			}
		}

		private void InitializeCommands()
		{
			ClearRoutesCommand = new DelegateCommandEx(ClearRoutesCommandExecute, ClearRoutesCommandCanExecute);
			RemoveSelectedRoutesCommand = new DelegateCommandEx<List<Route>>(RemoveSelectedRoutesCommandExecute, RemoveSelectedRoutesCommandCanExecute);
			SendCommand = new DelegateCommandEx(SendCommandExecute, SendCommandCanExecute);
			CancelJobCommand = new DelegateCommandEx(CancelJobExecute, CancelJobCanExecute);
		}

		/// <summary>
		/// Clears the previous job's key so that, while a new job starts, events from the old job
		/// no longer pass the filter in HandleSendOrdersJobInfoUpdated.
		/// </summary>
		private void SendCommandExecute()
		{
			// Reset the async job handling members.
			if (_jobInfo != null)
			{
				_jobInfo = null;
				_jobEntityKey = null;
			}

			// Opening with OpenOrCreate creates the file if it is missing and leaves an existing
			// file's contents alone. An access or path error is caught below before any job is
			// submitted.
			if (!_doNotGenerateOutputFile)
			{
				State = SendOrdersState.CreatingFile;
				string fileWithPath = FilePathOverride;
				if (string.IsNullOrEmpty(fileWithPath))
				{
					fileWithPath = Template.FileNameWithPath;
				}

				try
				{
					// Make sure we have permission to open the file to write to it...this will throw if we don't.
					File.Open(fileWithPath, FileMode.OpenOrCreate, FileAccess.ReadWrite).Dispose();
				}
				catch (Exception exception)
				{
					CustomLogger.LogError("Exception when saving send orders file", exception);
					// The file-write message is stored before State is set to Error, so the status
					// detail shows it. Returning here means no request reaches the service.
					_errorMessage = new SendOrdersResult(SendOrdersResult.ResultType.FileWriteErrorMessage, fileWithPath).Message;
					State = SendOrdersState.Error;
					_jobEntityKey = null;
					return;
				}
			}

			SendOrdersParameters parameters = GetParameters();

			try
			{
				// The service returns the key of the job it started. Progress and the result
				// arrive later through EntitiesUpdatedEvent<SendOrdersJobInfo> and are matched on
				// this key.
				_jobEntityKey = _sendOrdersService.SendOrders(parameters);
			}
			catch (FaultException<TransferErrorCode> exception)
			{
				// Only the template-error status replaces the message shown in the status detail.
				// Other fault statuses still end in the Error state.
				if (exception.Detail.Status == ErrorCode.SendOrdersTemplateError)
				{
					_errorMessage = exception.Message;
				}
				_jobEntityKey = null;

				State = SendOrdersState.Error;
			}
		}

		/// <summary>
		/// Handles Created/Running by updating progress and Cancelled by switching state. Any other
		/// state is treated as finished: errors are collected and, for Completed, the file is
		/// written, routes are updated, the post-processor runs and routes are refreshed. The final
		/// state and messages are then applied on the UI thread.
		/// </summary>
		private void HandleSendOrdersJobInfoUpdated(List<SendOrdersJobInfo> jobInfos)
		{
			// Only for our send orders job.
			foreach (SendOrdersJobInfo jobInfo in jobInfos.Where(j => j.EntityKey == _jobEntityKey))
			{
				_jobInfo = jobInfo;
				SendOrdersJobResult jobResult = jobInfo.Result;
				// Gathers errors and warnings from the job and from local steps. Its error count
				// decides between Error and Complete.
				SendOrdersResultCollection results = new SendOrdersResultCollection();

				string fileWithPath = FilePathOverride;
				if (string.IsNullOrEmpty(fileWithPath))
				{
					fileWithPath = Template.FileNameWithPath;
				}

				if (jobInfo.State == JobState.Created || jobInfo.State == JobState.Running)
				{
					ProgressBarViewModel.ProgressValue = jobResult.PercentComplete;
				}
				else if (jobInfo.State == JobState.Cancelled)
				{
					State = SendOrdersState.Cancelled;
				}
				else
				{
					if (jobResult.Errors.Any())
					{
						results.Add(jobResult.Errors);
					}

					if (results.Errors.Any())
					{
						CustomLogger.LogError("Send Orders returned with errors");
					}
					else if (jobInfo.State == JobState.Completed)
					{
						try
						{
							// The file write and the route update share one try, so a failed write
							// skips the route update and records a file-write error.
							// UpdateRoutePhaseAndStatus catches its own exceptions, so those never
							// reach this catch.
							if (!_doNotGenerateOutputFile)
							{
								File.WriteAllBytes(fileWithPath, jobResult.File);
							}

							// Only update route statuses if the checkbox "Keep Current Phase After Send Orders is unchecked
							if (!KeepCurrentPhaseStatusAfterSend)
							{
								UpdateRoutePhaseAndStatus(jobResult.RouteKeyList);
							}
						}
						catch (Exception e)
						{
							CustomLogger.LogError("Exception when saving send orders file", e);
							results.Add(SendOrdersResult.ResultType.FileWriteErrorMessage, fileWithPath);
						}

						// The template's Preprocessor value is used as the post-processor path. It
						// runs whenever one is configured, including after a failed file write.
						if (!string.IsNullOrEmpty(Template.Preprocessor))
						{
							results.Add(PostProcessing(fileWithPath));
						}

						long[] routeKeys = jobResult.RouteKeyList;
						// All routes the job returned are refreshed in the background, whether or
						// not their phase was changed.
						if (routeKeys.Any())
						{
							ThreadHelper.RunInBackground(() => _routeRefreshDataService.Refresh(routeKeys.ToList(), null));
						}
					}

					// If we got this far and there are no issues, then done, we can add the success message.
					if (results.Errors.Count == 0)
					{
						results.Add(SendOrdersResult.ResultType.FileCreated);
					}

					// _errorMessage is set before State because the Error branch of the State
					// setter reads it. Only the first error appears in the status detail; the
					// results view shows the full list.
					ThreadHelper.RunOnUI(() =>
					{
						if (results.Errors.Count > 0)
						{
							_errorMessage = results.Errors.First().Message;
						}

						State = results.Errors.Count > 0 ? SendOrdersState.Error : SendOrdersState.Complete;

						// Display the results of the file if there are any errors or warnings, or just notification if completed successfully.
						if (results.Errors.Count == 0 && results.Warnings.Count == 0)
						{
							if (!_doNotGenerateOutputFile)
							{
								UserMessageService.ShowMessage(ProjectResources.SendOrdersCompleteCaption, ProjectResources.SendOrdersTitle);
							}
							else
							{
								UserMessageService.ShowMessage(ProjectResources.SendOrdersNoFileCompleteCaption, ProjectResources.SendOrdersTitle);
							}
						}
						else
						{
							// With any error or warning, the full result list is shown in a
							// results view added to a region instead of a simple message box.
							SendOrdersResultsView resultsView = Container.Resolve<SendOrdersResultsView>();
							resultsView.ViewModel.Populate(results.All);
							RegionTool.AddView(resultsView);
						}

						// Settings are saved after every finished job, success or failure.
						SaveSettings();
					});
				}
			}
		}

		/// <summary>
		/// The state switches to Cancelled right away, without waiting for the job's Cancelled
		/// event. That event, when it comes, sets the same state again.
		/// </summary>
		private void CancelJobExecute(object view)
		{
			_sendOrdersService.CancelJob(_jobEntityKey);
			State = SendOrdersState.Cancelled;
		}

		private bool CancelJobCanExecute(object view)
		{
			return ShowCancel;
		}

		/// <summary>
		/// When Routes is set, only the routes in it whose keys the job returned are changed. The
		/// server lookup, which loads just phase, status and identifier, runs only when Routes is
		/// null. Any exception is logged and not added to the results, so the send still reports
		/// success.
		/// </summary>
		private void UpdateRoutePhaseAndStatus(long[] routeEntityKeyList)
		{
			try
			{
				// Get routes from grid if availble first. Otherwise, go get entities from the back end
				List<Route> routePhaseTransitionList = null;
				List<Route> routeStatusTransitionList = new List<Route>();

				if (Routes != null)
				{
					routePhaseTransitionList = Routes.Where(r => routeEntityKeyList.Any(e => e == r.EntityKey)).ToList();
				}
				else
				{
					RoutePropertyOptions propertyOptions = new RoutePropertyOptions
					{
						Phase = true,
						Status = true,
						Identifier = true
					};
					routePhaseTransitionList = Container.Resolve<RouteDataService>().RetrieveEntitiesByKeys(routeEntityKeyList.ToList(), propertyOptions);
				}

				if (routePhaseTransitionList == null || routePhaseTransitionList.Count == 0)
				{
					// Nothing to do
					return;
				}

				// FilterRoutePhaseTransitions removes ineligible routes from the phase list in
				// place and fills the status list. It returns false when neither list has work.
				if (FilterRoutePhaseTransitions(routePhaseTransitionList, routeStatusTransitionList))
				{
					IRouteManipulationService routeManipulationService = Container.Resolve<IRouteManipulationService>();
					if (routePhaseTransitionList.Count > 0)
					{
						routeManipulationService.ChangePhase(routePhaseTransitionList, PostSendOrdersRoutePhase);
					}
					if (routeStatusTransitionList.Count > 0)
					{
						// Routes going to NotDeployed (or already there) that are not Finalized
						// are moved to Finalized.
						routeManipulationService.ChangeStatus(routeStatusTransitionList, RouteStatus.Finalized);
					}
				}
			}
			catch (Exception e)
			{
				CustomLogger.LogError("Exception when changing the route(s) Phase/Status after send order.", e);
			}
		}

		/// <summary>
		/// The state change is marshalled to the UI thread because this runs inside the job
		/// handler. A path with no directory part is resolved against Template.DefaultFilePath:
		/// "post.bat" becomes DefaultFilePath combined with "post.bat", while "tools\post.bat" is
		/// kept as is.
		/// </summary>
		private List<SendOrdersResult> PostProcessing(string fileWithPath)
		{
			List<SendOrdersResult> results = new List<SendOrdersResult>();
			try
			{
				// Executing the post processing recipe for send orders.
				ThreadHelper.RunOnUI(()=> State = SendOrdersState.Postprocessing);

				string postProcessorPath = Template.Preprocessor;
				if (string.IsNullOrEmpty(Path.GetDirectoryName(postProcessorPath)))
				{
					postProcessorPath = Path.Combine(Template.DefaultFilePath, postProcessorPath);
				}
				if (!File.Exists(postProcessorPath))
				{
					results.Add(new SendOrdersResult(SendOrdersResult.ResultType.PostProcessorNotFound, postProcessorPath));
				}
				else
				{
					try
					{
						// The output path is quoted so that one with spaces reaches the
						// post-processor as a single argument. Process.Start does not wait for it
						// to finish.
						Process.Start(postProcessorPath, "\"" + fileWithPath + "\"");
					}
					catch (Exception exception)
					{
						CustomLogger.LogError("Exception when executing postprocessor", exception);
						results.Add(new SendOrdersResult(SendOrdersResult.ResultType.PostProcessorExecuting));
					}
				}
			}
			catch (ArgumentException argEx)
			{
				CustomLogger.LogError("Error during Send Order", argEx);
				results.Add(new SendOrdersResult(SendOrdersResult.ResultType.PostProcessorInvalidCharacters));
			}

			return results;
		}

		/// <summary>
		/// Removes from RoutePhaseTransitionList any route that would not be a valid phase transition.
		/// </summary>
		/// <param name="routePhaseTransitionList">Route list retrieved for manipulation.  May include some entities that are not valid for change.</param>
		/// <param name="routeStatusTransitionList">Reference parameter to which routes needing a status change are added.</param>
		/// <returns>True if any Routes remain for transition, else false.</returns>
		private bool FilterRoutePhaseTransitions(List<Route> routePhaseTransitionList, List<Route> routeStatusTransitionList)
		{
			RoutePhase currentTargetPhase = PostSendOrdersRoutePhase;

			// The loop runs backwards so RemoveAt does not shift entries not yet visited. Example
			// with target NotDeployed: a NotDeployed, non-Finalized, modifiable route leaves the
			// phase list and joins the status list. A Locked route that has not departed stays and
			// also joins the status list. A Dispatched route is removed and logged.
			for (int i = routePhaseTransitionList.Count - 1; i >= 0; i--)
			{
				Route route = routePhaseTransitionList[i];

				if (route.Phase == currentTargetPhase)
				{
					// Remove it from the list of routes needing a change if it is already in the target phase.
					routePhaseTransitionList.RemoveAt(i);

					// Routes already in the target phase never go through
					// ValidateRoutePhaseTransition, so CanModifyRoute is checked here before a
					// status change is queued.
					if (currentTargetPhase == RoutePhase.NotDeployed && route.Status != RouteStatus.Finalized && route.CanModifyRoute())
					{
						// The phase is already NotDeployed, but we still need to check for status.
						routeStatusTransitionList.Add(route);
					}
					continue;
				}

				// For routes that pass here, ValidateRoutePhaseTransition has already checked
				// CanModifyRoute.
				if (ValidateRoutePhaseTransition(route, currentTargetPhase))
				{
					// If we still have a route, and it can be set to NotDeployed, check to see if we also need to finalize the route.
					if (currentTargetPhase == RoutePhase.NotDeployed && route.Status != RouteStatus.Finalized)
					{
						// The phase is NotDeployed, but we still need to update status.
						routeStatusTransitionList.Add(route);
					}
					continue;
				}

				routePhaseTransitionList.RemoveAt(i);
				CustomLogger.LogDebug(string.Format("Send Orders: Route {0} was not eligible for a route phase change.",route.Identifier));
			}

			// True when either list has work, so a status-only change to Finalized still goes
			// ahead.
			return routePhaseTransitionList.Count > 0 || routeStatusTransitionList.Count > 0;
		}

		/// <summary>
		/// Evaluates transition rules to determine is a Route can be changed to another phase.
		/// </summary>
		/// <param name="route">Route to evaluate.  Will not be null.</param>
		/// <param name="targetPhase">Target phase to evaluate.  Will not be null.</param>
		/// <returns>True if the transition is determined to be valid, otherwise false.</returns>
		private bool ValidateRoutePhaseTransition(Route route, RoutePhase targetPhase)
		{
			// A route that cannot be modified is rejected before any target-specific rule applies.
			RoutePhase currentPhase = route.Phase;

			// Must check if the route locked is first.  Don't allow any transitions when locked.
			if (!route.CanModifyRoute()) return false;

			// Validate by specific rules based upon target phase
			switch (targetPhase)
			{
				// Rejects moves from Dispatched and from non-Standard sessions. It also rejects a
				// Transferred route that is loaded to a device and not in the Deployed state.
				case RoutePhase.Locked:

					// Moves to locked from dispatched are not valid (already locked)
					// Moves are only valid in standard mode
					// Move from Transferred are not valid if not deployed and loaded to a device
					if (currentPhase == RoutePhase.Dispatched
					    || route.RoutingSessionMode != SessionMode.Standard
					    || (currentPhase == RoutePhase.Transferred
					    && (route.State != RouteState.Deployed && route.IsLoadedToDevice)))
					{
						return false;
					}
					break;
				// Rejects moves from Locked or Dispatched, from non-Standard sessions, and from
				// any route loaded to a device.
				case RoutePhase.Transferred:

					// Moves to from locked or dispatched are not valid
					// Moves are only valid in standard mode
					// Moves from route with mobile data are not valid
					if (currentPhase == RoutePhase.Locked
					    || currentPhase == RoutePhase.Dispatched
					    || route.RoutingSessionMode != SessionMode.Standard
					    || route.IsLoadedToDevice)
					{
						return false;
					}
					break;
				// This is the only target with no session-mode rule, so it is the one that can
				// pass for Advanced sessions, where the target is forced to NotDeployed.
				case RoutePhase.NotDeployed:

					// Moves from dispatched, or from locked once departed, are not valid
					// Moves are not valid if the route is loaded to a device or its mobile state is deployed
					if (route.IsLoadedToDevice
					    || route.State == RouteState.Deployed
					    || currentPhase == RoutePhase.Dispatched
					    || (currentPhase == RoutePhase.Locked && route.HasDeparted))
					{
						return false;
					}
					break;
				// Any other target phase is never valid.
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Copies each error property's label from the template's property with the same name.
		/// Entries with no matching property keep their label and are logged.
		/// </summary>
		private void SetPropertyLabelForErrors(IEnumerable<SendOrdersPropertyResult> errors)
		{
			TransferableEntityInfo currentTransferableEntityInfo = Template.TransferableEntityInfo;

			foreach (SendOrdersPropertyResult currentSendOrderProperty in errors)
			{
				TransferablePropertyInfo currentProperty = currentTransferableEntityInfo.Properties.FirstOrDefault(tpi => tpi.Name == currentSendOrderProperty.Property.Name);
				if (currentProperty != null)
				{
					currentSendOrderProperty.Property.Label = currentProperty.Label;
				}
				else
				{
					CustomLogger.LogError(String.Format("TransferablePropertyInfo for {0} could not be found.  Property label cannot be determined.", currentSendOrderProperty.Property.Name));
				}
			}
		}

		/// <summary>
		/// Raising ValidationErrorString here refreshes the validation text whenever the command
		/// state is re-evaluated. A session is required even when explicit routes are listed;
		/// Populate sets one in that case.
		/// </summary>
		private bool SendCommandCanExecute()
		{
			OnPropertyChanged("ValidationErrorString");
			return !IsProcessing && Template != null && SelectedRoutingSession != null;
		}

		/// <summary>
		/// ClearRoutesCommandCanExecute only allows this when Routes is non-null and non-empty.
		/// </summary>
		private void ClearRoutesCommandExecute()
		{
			Routes.Clear();
			OnPropertyChanged("HasRoutes");
		}

		private bool ClearRoutesCommandCanExecute()
		{
			return Routes != null && Routes.Count > 0;
		}

		/// <summary>
		/// Explicit routes take precedence. With none listed, an empty route array is sent with an
		/// expression choosing routes in the selected session that are either Locked with no mobile
		/// or telematics device, or NotInPlan.
		/// </summary>
		private SendOrdersParameters GetParameters()
		{
			SendOrdersParameters parameters = new SendOrdersParameters();

			parameters.Template = (EntitySendOrderTemplate)Template;
			parameters.IncludeOrdersThatWereNotImported = IncludeNonImportedOrders;
			parameters.IncludeNonServiceableStops = IncludeNonServiceableStops;
			// Each option that depends on the file type is ANDed with its Enable flag, so a stale
			// checkbox value is not sent for a template type that does not support it.
			parameters.IncludeOriginalOrderRecordsInOutput = EnableIncludeOriginalOrderRecordsCheckBox && IncludeOriginalOrderRecordsInOutput;
			parameters.LockOrders = LockOrdersAfterSending;
			parameters.TimeZone = (Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone)TimeZone;
			parameters.TimeZoneOption = TimeZoneOption;
			parameters.LatLongFormat = LatLongFormat;
			parameters.AssignStopNumbersBy = StopNumberFormat;
			parameters.UseLatLonSuffix = UseLatLonSuffix;
			parameters.LatLongPrecision = LatLongPrecision;
			parameters.ServiceTimeFormat = VariableServiceTimeFormat;
			parameters.IncludeFieldNamesAsFirstRow = EnableIncludeFieldNamesAsFirstRowCheckBox && IncludeFieldNamesAsFirstRow;

			if (Routes != null && Routes.Count > 0)
			{
				parameters.Routes = Routes.Select((r) => r.DomainInstance).ToArray();
			}
			else
			{
				parameters.Routes = new DomainInstance[0];
				//MM-12600: Using a TransientLike expression for mobiledeviceentitykey checks to ensure only server sessions are sent to the service.
				//The server is doing additional logic on this when getting results from the service, so the additional query may not be 
				//strictly necessary, but is a good idea in case of a direct call to the service without SendOrdersViewModel input.
				parameters.Expression = new AndExpression(
					new OrExpression(
						new AndExpression(
							new EqualToExpression("RoutingSessionEntityKey", SelectedRoutingSession.EntityKey),
							new EqualToExpression("RoutePhase_Phase", RoutePhase.Locked),
							new EqualToExpression("MobileDeviceEntityKey", null),
							new EqualToExpression("TelematicsDeviceEntityKey", null)),
						new AndExpression(
							new EqualToExpression("RoutingSessionEntityKey", SelectedRoutingSession.EntityKey),
							new EqualToExpression("RoutePhase_Phase", RoutePhase.NotInPlan)
							)));
			}
			return parameters;
		}

		private bool RemoveSelectedRoutesCommandCanExecute(List<Route> routes)
		{
			return routes != null && routes.Count > 0;
		}

		/// <summary>
		/// Each route is removed by collection equality, and routes not in the list are skipped by
		/// Remove.
		/// </summary>
		private void RemoveSelectedRoutesCommandExecute(List<Route> routes)
		{
			if (routes != null)
			{
				foreach (Route route in routes)
				{
					Routes.Remove(route);
				}
				OnPropertyChanged("HasRoutes");
			}
		}

		private void HandleRoutingSessionContextChangedEvent(RoutingSessionContextChangedEventPayload payload)
		{
			// Uses the setter, so a new session clears any routes already listed.
			SelectedRoutingSession = payload.RoutingSessionContext.Session;
		}

		private void HandleRegionContextChangeCompletedEvent(RegionContextChangedEventPayload payload)
		{
			// Settings are saved under the old region first, so its file path override is stored
			// under the old region key. They are then restored for the new region.
			SaveSettings(payload.OldRegionContext);
			RestoreSettings();
		}

		private void HandleRouteDeleteEvent(List<Route> routes)
		{
			if (Routes == null)
			{
				return;
			}

			// Keeps the grid from showing routes deleted elsewhere. Matching uses Route's
			// equality.
			foreach (Route route in routes)
			{
				if (Routes.Contains(route))
				{
					Routes.Remove(route);
				}
			}
		}

		protected override void OnDispose()
		{
			// Unsubscribes the four handlers added in the constructor, then saves the settings.
			base.OnDispose();

			EventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Unsubscribe(HandleRegionContextChangeCompletedEvent);
			EventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChangedEvent);
			EventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(HandleRouteDeleteEvent);
			EventAggregator.GetEvent<EntitiesUpdatedEvent<SendOrdersJobInfo>>().Unsubscribe(HandleSendOrdersJobInfoUpdated);

			SaveSettings();
		}

		protected override ValidationResult Validate()
		{
			// Explicit routes with no session pass this check. With neither, the
			// no-session-or-routes message wins.
			if (SelectedRoutingSession == null)
			{
				if (Routes == null || Routes.Count == 0)
				{
					return new ValidationResult(false, ProjectResources.NoRoutingSessionOrRoutesSelectedErrorMessage);
				}
			}

			// Reached only when routes exist. Text typed into the session lookup that did not
			// resolve to a session is reported as an invalid value.
			if (SelectedRoutingSession == null && !String.IsNullOrEmpty(SelectedRoutingSessionLookupText))
			{
				return new ValidationResult(false, String.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.RoutingSessionTitle));
			}

			if (Template == null)
			{
				return new ValidationResult(false, ProjectResources.NoSendOrdersTemplateErrorMessage);
			}

			return base.Validate();
		}

		protected override void InvokeEntityTransferTemplateEditor(string entityInfosName)
		{
			// Cuts the name at "Dto": "SendOrderDto" becomes "SendOrder". The name must contain
			// "Dto", because String.Remove throws on the -1 that IndexOf returns otherwise.
			base.InvokeEntityTransferTemplateEditor(entityInfosName.Remove(entityInfosName.IndexOf("Dto", StringComparison.Ordinal)));
		}

		protected override EntityTransferTemplate GetTransferTemplateFromSelectedSet(string entityInfosName)
		{
			return SelectedEntityTransferTemplateSet.GetTransferTemplate<EntitySendOrderTemplate>(entityInfosName);
		}

		/// <summary>
		/// contextOverride lets the region-change handler save under the previous region. Each
		/// region key gets one override entry, added or replaced. With no region key the override
		/// is not stored, but the other options still are.
		/// </summary>
		protected override void SaveSettings(SingleRegionContext contextOverride = null)
		{
			SingleRegionContext context = contextOverride ?? SingleRegionContext.Current;

			if (context.RegionEntityKey.HasValue)
			{
				long regionEntityKey = context.RegionEntityKey.Value;
				if (_sendOrderViewSettings.FilePathOverrides.ContainsKey(regionEntityKey))
				{
					_sendOrderViewSettings.FilePathOverrides[regionEntityKey] = FilePathOverride;
				}
				else
				{
					_sendOrderViewSettings.FilePathOverrides.Add(regionEntityKey, FilePathOverride);
				}
			}

			_sendOrderViewSettings.IncludeNonImportedOrders = IncludeNonImportedOrders;
			_sendOrderViewSettings.IncludeNonServiceableStops = IncludeNonServiceableStops;
			_sendOrderViewSettings.IncludeOriginalOrderRecordsInOutput = IncludeOriginalOrderRecordsInOutput;
			_sendOrderViewSettings.TimeZone = TimeZone;
			_sendOrderViewSettings.TimeZoneOption = TimeZoneOption;
			_sendOrderViewSettings.LockOrdersAfterSending = LockOrdersAfterSending;
			_sendOrderViewSettings.LatLongFormat = LatLongFormat;
			_sendOrderViewSettings.StopNumberFormat = StopNumberFormat;
			_sendOrderViewSettings.UseLatLonSuffix = UseLatLonSuffix;
			_sendOrderViewSettings.LatLongPrecision = LatLongPrecision;
			_sendOrderViewSettings.KeepCurrentPhaseStatusAfterSend = KeepCurrentPhaseStatusAfterSend;
			_sendOrderViewSettings.PostSendOrdersRoutePhase = PostSendOrdersRoutePhase;
			_sendOrderViewSettings.IncludeFieldNamesAsFirstRow = IncludeFieldNamesAsFirstRow;
			_sendOrderViewSettings.DoNotGenerateOutputFile = DoNotGenerateOutputFile;
			
			base.SaveSettings(contextOverride);
		}

		protected override void UpdateSelectedEntityTransferTemplateSet(TransferTemplateSet newTemplateSet)
		{
			// The "SendOrder" template is selected by name and cast to EntitySendOrderTemplate. It
			// becomes null when the set is null or has no such template.
			Template = newTemplateSet != null ? (EntitySendOrderTemplate)newTemplateSet.Templates.FirstOrDefault((t) => t.Name == "SendOrder") : null;
			base.UpdateSelectedEntityTransferTemplateSet(newTemplateSet);
			// Both Enable flags are computed from the selected set's template, so they are raised
			// after the set changes.
			OnPropertyChanged("EnableIncludeOriginalOrderRecordsCheckBox");
			OnPropertyChanged("EnableIncludeFieldNamesAsFirstRowCheckBox");
		}

		/// <summary>
		/// Normal path: Initial, then CreatingFile, then Postprocessing if a post-processor is
		/// configured, then Complete, Error or Cancelled. RestoreSettings puts the view back to
		/// Initial.
		/// </summary>
		private enum SendOrdersState
		{
			Initial,
			CreatingFile,
			Postprocessing,
			Complete,
			Error,
			Cancelled
		}

		private ISendOrdersService _sendOrdersService;
		private SendOrdersState _state;
		/// <summary>
		/// Message shown as the status detail when State becomes Error. It must be assigned before
		/// that state.
		/// </summary>
		private string _errorMessage;
		private SendOrdersViewSettings _sendOrderViewSettings;
		private DailyRoutingSession _selectedRoutingSession;
		private bool _includeNonImportedOrders;
		private bool _includeNonServiceableStops;
		private bool _lockOrdersAfterSending;
		private bool _includeOriginalOrderRecordsInOutput;
		private CoordinateFormat _latLongFormat;
		private SendOrdersParameters.StopNumberFormat _stopNumberFormat;
		private bool _keepCurrentPhaseStatusAfterSend;
		private RoutePhase _postSendOrdersRoutePhase;
		private int _latLongPrecision;
		private bool _useLatLonSuffix;
		private bool _usingDecimalFormat;
		private bool _includeFieldNamesAsFirstRow;
		private bool _doNotGenerateOutputFile;
		private SendOrdersParameters.VariableServiceTimeFormat _variableServiceTimeFormat;
		private IEntityRefreshDataService<Route> _routeRefreshDataService;
		private SendOrdersParameters.SendOrdersTimeZoneOption _timeZoneOption;
		private WorldTimeZone _timeZone;
		/// <summary>
		/// Latest info for the current job. It is only tested for non-null when a new send starts.
		/// </summary>
		private SendOrdersJobInfo _jobInfo;
		/// <summary>
		/// Key of the running job, or null when none is running. It filters job events and is
		/// passed to CancelJob.
		/// </summary>
		private long? _jobEntityKey;
	}
}
