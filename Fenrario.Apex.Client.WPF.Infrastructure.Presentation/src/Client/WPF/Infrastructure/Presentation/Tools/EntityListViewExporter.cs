/*
 * Exports the entities behind an entity list grid to a file, either every matching entity or only
 * the selected rows, using a background worker so the UI thread stays responsive. Each command
 * handler reads the current view model, asks GridExportTool for a target path, starts view
 * progress and launches a fresh worker with an EntityListViewExporterWorkArgs payload. The worker
 * gathers the entities (from the view model or page by page from the data service). It then
 * marshals to the grid's dispatcher to swap the grid's ItemsSource, run GridExportTool.Export and
 * put the original source back. The worker's e.Result becomes the file path on success, and
 * RunWorkerCompleted then opens that file. The _viewModel and _backgroundWorker fields are shared
 * by the command handlers, the worker thread and the progress and completion handlers.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
	public class EntityListViewExporter<T> : IEntityListViewExporter<T>
		where T : DomainEntity
	{
		#region Fields

		/// <summary>
		/// Status service that shows progress and status text for the view; _viewModel is passed to
		/// it as the key of the view being updated.
		/// </summary>
		private IApplicationStatusService _statusService;
		/// <summary>
		/// Recreated on each export and never reused; a non-null, busy worker blocks a second
		/// export and is what the cancel command acts on.
		/// </summary>
		private ApplicationBackgroundWorker _backgroundWorker;
		/// <summary>
		/// Handed to the status service when progress starts, so the progress display can offer
		/// cancellation of the running worker.
		/// </summary>
		private ICommand _cancelCommand;

		protected IEntityDataService<T> _dataService;
		/// <summary>
		/// Refreshed from ListView.ViewModel at the start of each export and then read by the
		/// worker thread and by the progress and completion handlers.
		/// </summary>
		protected IEntityListViewModel<T> _viewModel;
		private IUnityContainer _container;
		private Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger _logger;
		private Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService _userMessageService;

		/// <summary>
		/// Static and shared by every exporter instance; added to the filter only when the view's
		/// show-deleted toggle is on.
		/// </summary>
		private static readonly SimpleExpressionBase _showDeletedExpression = new EqualToExpression
		{
			Left = new PropertyExpression { Name = "IsDeleted" },
			Right = new ValueExpression { Value = true }
		};
		#endregion

		#region Properties
		/// <summary>
		/// Has to be assigned before the commands can do anything: both CanExecute methods return
		/// false while it is null.
		/// </summary>
		public EntityListView<T> ListView { get; set; }

		public ICommand ExportAllCommand { get; private set; }
		public ICommand ExportSelectedItemsCommand { get; private set; }
		/// <summary>
		/// Built anew on every read, so the session key is taken from RoutingSessionContext when
		/// the filter is assembled, not when the exporter is created.
		/// </summary>
		private static SimpleExpressionBase ForCurrentSessionExpression
		{
			get
			{
				return new EqualToExpression
				{
					PropertyName = "SessionEntityKey",
					Value = RoutingSessionContext.GetCurrentSessionKey()
				};
			}
		}
		#endregion

		#region Constructor

		public EntityListViewExporter(
			IEntityDataService<T> entityDataService,
			IUnityContainer container,
			Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger logger,
			Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService userMessageService,
            IApplicationStatusService statusService)
		{
			ExportAllCommand = new DelegateCommandEx(ExportItemsExecute, ExportItemsCanExecute, logger, true);
			ExportSelectedItemsCommand = new DelegateCommandEx(ExportSelectedItemsExecute, ExportSelectedItemsCanExecute, logger, true);            

			_dataService = entityDataService;
			_container = container;
			_logger = logger;
			// GetType() gives the closed generic type, so log entries name the concrete exporter.
			_logger.SetLoggerName(GetType());
			_userMessageService = userMessageService;
            _statusService = statusService;

			// Uses the constructor overload without a logger, unlike the two export commands.
			_cancelCommand = new DelegateCommandEx(CancelExecute, CancelCanExecute, true);
		}

		#endregion


		#region Methods

        /// <summary>
        /// Pulls every page from the data service and concatenates the items in page order. The
        /// shared RetrievalOptions object is mutated per page (PageIndex, Expression). A
        /// cancellation request stops the loop early and returns the pages fetched so far; the
        /// caller then checks CancellationPending and abandons the export.
        /// </summary>
        protected virtual List<T> RetrieveEntities(EntityListViewExporterWorkArgs<T> args, ApplicationBackgroundWorker worker)
		{
			Stopwatch sw = Stopwatch.StartNew();
			_logger.LogInfo("Retrieving entities for export...");

			RetrievalOptions retrievalOptions = args.RetrievalOptions;
			List<T> result = new List<T>();
			for (int i = 0; i < args.TotalPages; i++)
			{
				if (worker.CancellationPending) break;

				string progressMessage = string.Format(ProjectResources.RetrievingDataFromPageOf, i + 1, args.TotalPages);
				// Progress is measured before each page is fetched. For example, with 4 pages, i =
				// 1 reports 25%; the loop never reaches 100, which is reserved for the export
				// phase.
				double percentComplete = ((double)i / (double)args.TotalPages) * 100;
				worker.ReportProgress(Convert.ToInt32(percentComplete), progressMessage);

				// The filter is rebuilt on every page from the current toggles, overwriting the
				// expression captured when the options were created.
				retrievalOptions.PageIndex = i;
				retrievalOptions.Expression = GetCurrentWorkingViewServerExpression();
				IEnumerable<T> items = _dataService.Retrieve(retrievalOptions, null);
				foreach (T item in items)
				{
					result.Add(item);
				}
			}

			sw.Stop();
			_logger.LogInfo("Time taken to retrieve all entities: " + sw.Elapsed.ToString());

			return result;
		}

		protected virtual void ExportSelectedItemsExecute()
		{
			ExportSelectedItemsExecute(string.Empty);
		}

        /// <summary>
        /// A non-empty fileName replaces the view title as the base name offered by
        /// GetExportFilePath; the parameterless overload passes an empty string to keep the title.
        /// </summary>
        protected virtual void ExportSelectedItemsExecute(string fileName = "")
		{
            // Stops a second export from starting while the previous worker is still running.
            if (_backgroundWorker != null && _backgroundWorker.IsBusy) return;

			_viewModel = ListView.ViewModel;
			string titleInfo = _viewModel.TitleInfo.Title;

            if (fileName != string.Empty)
            {
                titleInfo = fileName;
            }

			string filePath;
			if (GridExportTool.GetExportFilePath(titleInfo, out filePath))
			{
				// Starts progress with a 0–0 range rather than the 0–100 range used by the
				// export-all path; this path reports no per-page progress, only the final 100
				// step.
				_statusService.StartProgressForView(_viewModel, true, 0, 0, true, _cancelCommand);

                // No RetrievalOptions here: selected items come from the view model, not from the
                // server.
                EntityListViewExporterWorkArgs<T> args = new EntityListViewExporterWorkArgs<T>
				{
					FilePath = filePath,
					EntityListView = this.ListView,
					TotalPages = _viewModel.TotalPages,
					Culture = Thread.CurrentThread.CurrentCulture,
					UICulture = Thread.CurrentThread.CurrentUICulture
				};

                _backgroundWorker = new ApplicationBackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };
                _backgroundWorker.ProgressChanged += ProgressChanged;
                _backgroundWorker.RunWorkerCompleted += RunWorkerCompleted;
                _backgroundWorker.DoWork += ExportSelectedItemsAsync;
                // Culture values captured above are applied inside the worker so formatting during
                // export matches the UI thread.
                _backgroundWorker.RunWorkerAsync(args);
			}
		}

		protected virtual void ExportItemsExecute()
		{
            ExportItemsExecute(string.Empty);
		}

		/// <summary>
		/// Same flow as the selected-items export, plus an item-count limit and server retrieval
		/// options built from the current view.
		/// </summary>
		protected virtual void ExportItemsExecute(string fileName = "")
		{
            if (_backgroundWorker != null && _backgroundWorker.IsBusy) return;

			// Check MaxGridExportCount
			_viewModel = ListView.ViewModel;
			// The export is refused with a message when the view holds more items than
			// GridExportTool.GridMaxExportCount; nothing is started and no file is chosen.
			if (_viewModel.ItemCount > GridExportTool.GridMaxExportCount)
			{
				string message = string.Format(ProjectResources.ExportItemsMaxCountExceededMessage, GridExportTool.GridMaxExportCount);
				_userMessageService.ShowMessage(message, ProjectResources.ExportItemsMaxCountExceededTitle);
				return;
			}

			string titleInfo = _viewModel.TitleInfo.Title;

            if (fileName != string.Empty)
            {
                titleInfo = fileName;
            }

			string filePath;
			if (GridExportTool.GetExportFilePath(titleInfo, out filePath))
			{
				_statusService.StartProgressForView(_viewModel, false, 0, 100, true, _cancelCommand);

				// The options mirror the grid: same page size, sort order, filter and deleted-item
				// toggle, so pages come back as the user sees them.
				RetrievalOptions options = new RetrievalOptions
				{
					PageSize = _viewModel.PageSize,
					Paged = true,
					ReturnTotalItems = true,
					ReturnTotalPages = true,
					Order = _viewModel.WorkingViewConfiguration.SortingDetails.ToArray(),
					Expression = GetCurrentWorkingViewServerExpression(),
					Type = typeof(T).Name,
					PropertyInclusionMode = PropertyInclusionMode.IncludeGridVisible,
					IncludeDeleted = _viewModel.IsShowDeletedToggled
				};
				EntityListViewExporterWorkArgs<T> args = new EntityListViewExporterWorkArgs<T>
				{
					FilePath = filePath,
					RetrievalOptions = options,
					EntityListView = this.ListView,
					TotalPages = _viewModel.TotalPages,
					Culture = Thread.CurrentThread.CurrentCulture,
					UICulture = Thread.CurrentThread.CurrentUICulture
				};

				_backgroundWorker = new ApplicationBackgroundWorker
				{
					WorkerReportsProgress = true,
					WorkerSupportsCancellation = true
				};
				_backgroundWorker.ProgressChanged += ProgressChanged;
				_backgroundWorker.RunWorkerCompleted += RunWorkerCompleted;
				_backgroundWorker.DoWork += ExportAllAsync;
				_backgroundWorker.RunWorkerAsync(args);
			}
		}
		/// <summary>
		/// Enabled only when a list view is attached and its view model reports at least one item
		/// in total.
		/// </summary>
		private bool ExportItemsCanExecute()
		{
			if (ListView != null)
			{
				if (ListView.ViewModel.TotalItemCount > 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		
		/// <summary>
		/// Enabled only when a list view is attached and at least one row is selected.
		/// </summary>
		private bool ExportSelectedItemsCanExecute()
		{
			if (ListView != null)
			{
				if (ListView.ViewModel.SelectedItems.Count > 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// DoWork handler for the export-all path, running on a background thread; it is a no-op
		/// when the argument is not the expected work-args type.
		/// </summary>
		private void ExportAllAsync(object sender, DoWorkEventArgs e)
		{
			ApplicationBackgroundWorker worker = sender as ApplicationBackgroundWorker;
            EntityListViewExporterWorkArgs<T> args;
			if (e.Argument is EntityListViewExporterWorkArgs<T>)
			{
                args = e.Argument as EntityListViewExporterWorkArgs<T>;
				// Ensure the background thread has the same culture as the UI thread
				Thread.CurrentThread.CurrentUICulture = args.UICulture;
				Thread.CurrentThread.CurrentCulture = args.Culture;

				using (new ApplicationWaitService())
				{
					try
					{
						// Fallback when the view reported no page count, e.g. EntityCount 250 with
						// PageSize 100 gives ceiling(2.5) = 3 pages.
						if (args.TotalPages == 0 && _viewModel.EntityCount > 0)
						{
							args.TotalPages = (long)Math.Ceiling((decimal)_viewModel.EntityCount / (decimal)_viewModel.PageSize);
						}

						// check if we are not doing a server-side query or using a detailed view
                        bool requiresQueryOnClient = _viewModel.AllowSearch && _viewModel.SearchIsActive ||
                                                     _viewModel.IsShowForSessionOnlyToggled ||
                                                     !_viewModel.IsPaged();

						List<T> allEntities = new List<T>();
						// Client-side data is used when an active search, the session-only toggle
						// or an unpaged view means the server query would not match what the grid
						// shows. Because && binds tighter than ||, AllowSearch only qualifies
						// SearchIsActive.
						if (requiresQueryOnClient)
						{
                            // get the entities
                            allEntities = _viewModel.GetEntities().ToList();
						}
						else
						{
                            // get the entities from the server
                            allEntities = RetrieveEntities(args, worker);
						}

						EntityListView<T> gridListView = args.EntityListView;
						// The lambdas capture this variable, so the later GetPage call reads
						// whatever value the earlier dispatcher operation stored.
						int currentPage = 0;

                         // get the current page of the parent control
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            currentPage = gridListView.ViewModel.CurrentPage;
                        }));

                        // if someone requested the background worker to stop, then exit
                        if (worker.CancellationPending) return;

						// Perform export
						string progressMessage = string.Format(ProjectResources.ExportingItemsInto, Path.GetFileName(args.FilePath));
						// A value of 100 makes ProgressChanged switch the status display out of
						// its per-page mode for the file-writing phase.
						worker.ReportProgress(100, progressMessage);

                        // Switch grid's ItemsSource temporarily
                        object originalItemsSource = null;

                         // Get the item source of the parent control
                    gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        // Operations posted at the same dispatcher priority run in posting order,
                        // so this capture runs before the swap below, and both run before the
                        // blocking Invoke.
                        originalItemsSource = gridListView.EntityGridControl.ItemsSource;
                    }));


                    // and set the entities as the source of the parent
                    gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        // The grid is re-pointed at the full entity list so the export writes
                        // every retrieved row, not only the visible page.
                        gridListView.EntityGridControl.ItemsSource = allEntities;
                    }));

						// Perform the export from the parent's thread. Export will work if I use "Invoke" instead of "BeginInvoke"
                        gridListView.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
						{
                            // Invoke blocks the worker until the export has run on the UI thread,
                            // so e.Result is set before the check below. A true result is then
                            // replaced by the file path string, which is what RunWorkerCompleted
                            // looks for to open the file.
                            e.Result = GridExportTool.Export(args.EntityListView.EntityGridControl, args.FilePath);
                        }));

						// Restore the original item source of the parent
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Queued after the export, so the grid gets its own data back once the
                            // file has been written.
                            gridListView.EntityGridControl.ItemsSource = (System.Collections.IEnumerable)originalItemsSource;
                        }));

						// If export succeeded, send back file path of exported file
						if ((e.Result is bool) && ((bool)e.Result == true))
							e.Result = new string(args.FilePath.ToCharArray());

						// Return to previous page 
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Reloads the page the user was on, using the value captured earlier
                            // through the closure.
                            gridListView.ViewModel.GetPage(currentPage);
                        }));
					}
					catch (Exception ex)
					{
						// A false result means RunWorkerCompleted opens no file. The exception is
						// caught here, so e.Error stays null and the error message is shown from
						// this handler instead.
						e.Result = false;
                        _logger.LogError("An exception occurred while trying to retrieve pages for exporting the grid.\r\n" +
                            "FilePath: " + args.FilePath + "\r\nTotalPages: " + args.TotalPages.ToString() +
                            "\r\nException: " + ex.Message + "\r\nStack Trace: " + ex.StackTrace, false);

                        _userMessageService.ShowErrorMessage(ProjectResources.ExportError);
					}
				}
			}
		}

		/// <summary>
		/// DoWork handler for the selected-items path. The selection is copied on the UI thread
		/// into a new list, and that list becomes the grid's temporary source for the export.
		/// </summary>
		private void ExportSelectedItemsAsync(object sender, DoWorkEventArgs e)
		{
			ApplicationBackgroundWorker worker = sender as ApplicationBackgroundWorker;
            EntityListViewExporterWorkArgs<T> args;
            if (e.Argument is EntityListViewExporterWorkArgs<T>)
            {
                args = e.Argument as EntityListViewExporterWorkArgs<T>;
                // Ensure the background thread has the same culture as the UI thread
                Thread.CurrentThread.CurrentUICulture = args.UICulture;
                Thread.CurrentThread.CurrentCulture = args.Culture;

                using (new ApplicationWaitService())
                {
                    try
                    {
                        // Switch grid's ItemsSource temporarily
                        object originalItemsSource = null;

                        EntityListView<T> gridListView = args.EntityListView;
                        int currentPage = 0;

                         // get the current page of the parent control
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            currentPage = gridListView.ViewModel.CurrentPage;
                        }));

                        // if someone requested the background worker to stop, then exit
                        if (worker.CancellationPending) return;

                        // Get the item source of the parent control
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            originalItemsSource = gridListView.EntityGridControl.ItemsSource;
                        }));

                        List<T> selectedEntities = null;
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Copying into a new list means later changes to the selection do not
                            // alter the exported rows.
                            selectedEntities = new List<T>(gridListView.ViewModel.SelectedItems.ToArray());
                        }));

                        // and set the selected entities as the source of the parent
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            gridListView.EntityGridControl.ItemsSource = selectedEntities;
                        }));

                        // if someone requested the background worker to stop, then exit
                        if (worker.CancellationPending) return;

                        // Perform export
                        string progressMessage = string.Format(ProjectResources.ExportingItemsInto, Path.GetFileName(args.FilePath));
                        worker.ReportProgress(100, progressMessage);

                        // Perform the export from the parent's thread. Export will work if I use "Invoke" instead of "BeginInvoke"
                        gridListView.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // As in the export-all path, the blocking Invoke runs after the queued
                            // selection copy and source swap. Failures here are only logged, with
                            // no message shown to the user.
                            e.Result = GridExportTool.Export(args.EntityListView.EntityGridControl, args.FilePath);
                        }));

                        // Restore the original item source of the parent
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            gridListView.EntityGridControl.ItemsSource = (System.Collections.IEnumerable)originalItemsSource;
                        }));

                        // If export succeeded, send back file path of exported file
                        if ((e.Result is bool) && ((bool)e.Result == true))
                            e.Result = new string(args.FilePath.ToCharArray());

                        // Return to previous page 
                        gridListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            gridListView.ViewModel.GetPage(currentPage);
                        }));
                    }
                    catch (Exception ex)
                    {
                        e.Result = false;
                        _logger.LogError("An exception occurred while trying to retrieve pages for exporting the grid.\r\n" +
                            "FilePath: " + args.FilePath + "\r\nTotalPages: " + args.TotalPages.ToString() +
                            "\r\nException: " + ex.Message + "\r\nStack Trace: " + ex.StackTrace, false);
                    }
                }
            }
		}
		/// <summary>
		/// Cancel is offered only while a worker is running and no cancellation has already been
		/// requested.
		/// </summary>
		private bool CancelCanExecute()
		{
            if (_backgroundWorker != null && _backgroundWorker.IsBusy && !_backgroundWorker.CancellationPending) return true;
			return false;
		}

		/// <summary>
		/// Only requests cancellation; the worker notices it at its CancellationPending checks.
		/// </summary>
		private void CancelExecute()
		{
            if (_backgroundWorker != null && _backgroundWorker.IsBusy)
                _backgroundWorker.CancelAsync();
		}

		/// <summary>
		/// Builds the server filter as an AND of the working view's expressions plus optional
		/// clauses for local context, deleted items and the current session.
		/// </summary>
		private SimpleExpressionBase GetCurrentWorkingViewServerExpression()
		{
			// ToList makes a new list, so adding clauses never changes the working view
			// configuration's own expressions.
			var expressionList = _viewModel.WorkingViewConfiguration.Expressions.ToList();
			if (_viewModel.LocalContextExpression != null)
			{
				expressionList.Add(_viewModel.LocalContextExpression);
			}
            if (_viewModel.IsShowDeletedToggled)
            {
                expressionList.Add(_showDeletedExpression);
            }
            if (_viewModel.IsShowForSessionOnlyToggled)
            {
                expressionList.Add(ForCurrentSessionExpression);
            }
			AndExpression andExpression = new AndExpression();
			// Each collected client expression is converted to its server form before being set as
			// the AND's operands; with no expressions the AND has no operands.
			andExpression.Expressions = ExpressionTool.ConvertToServerExpressionList(expressionList).ToArray();
			return andExpression;
		}

		/// <summary>
		/// Runs after either DoWork handler finishes, cancelled or not; progress is ended and the
		/// status set to done in every case.
		/// </summary>
		private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            _statusService.EndProgressForView(_viewModel);
            _statusService.ChangeStatusForView(_viewModel, ProjectResources.DoneCaption);

			// Only a string result (the file path set on success) opens a file; a false result or
			// a cancelled run just ends.
			if (e.Error != null)
			{
				_userMessageService.ShowErrorMessage(ProjectResources.ExportError);
			}
			else if (e.Result is string) // Ready to open file
			{
				GridExportTool.OpenExportFile(e.Result as string);
			}
		}

		/// <summary>
		/// Values below 100 come from RetrieveEntities and move the numeric progress. 100 marks the
		/// export phase and restarts progress with false and a null command in place of
		/// _cancelCommand.
		/// </summary>
		private void ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			int progressPercentage = e.ProgressPercentage;
			if (progressPercentage < 100)
			{
                _statusService.UpdateProgressForView(_viewModel, progressPercentage);
			}
			else
			{
                _statusService.StartProgressForView(_viewModel, true, 0, 0, false, null);
			}

			// The user state carries the localized message built by the worker, shown as the
			// view's status text.
			if (e.UserState is string)
			{
				string message = e.UserState as string;
                _statusService.ChangeStatusForView(_viewModel, message);
			}
		}
		#endregion

		#region Worker Classes

		/// <summary>
		/// Payload passed to RunWorkerAsync, so the DoWork handler gets the file path, page count,
		/// grid and cultures without reading UI state from the worker thread.
		/// </summary>
		public class EntityListViewExporterWorkArgs<ClassType>
			where ClassType : DomainEntity
		{
			public string FilePath { get; set; }
            /// <summary>
            /// Can be recomputed by ExportAllAsync when the view reported zero pages.
            /// </summary>
            public long TotalPages { get; set; }

			public EntityListView<ClassType> EntityListView { get; set; }
			/// <summary>
			/// Null on the selected-items path; set only by the export-all path for server paging.
			/// </summary>
			public RetrievalOptions RetrievalOptions { get; set; }
			
			public CultureInfo Culture { get; set; }
			public CultureInfo UICulture { get; set; }

            public EntityListViewExporterWorkArgs() { }
		}

		#endregion
	}

}
