/*
 * Runs a dialog that confirms and starts a toll-cost computation for the routes selected by an
 * expression, optionally tied to a session, and reports how many routes were computed. Populate
 * stores the expression and session key and shows a confirmation with the route count; the
 * one-shot CalculateCommand calls the service and puts the status bar into progress. The
 * constructor subscribes to toll-cost job updates, and on a completed update the handler stops the
 * status bar, sets HasUpdatedTollCosts and shows the computed and failed counts. OnDispose removes
 * that subscription.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class ComputeTollCostsViewModel : BaseDialogViewModel
    {
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;
        private readonly IComputeTollCostsService _computeTollCostsService;
        private string _message;
        private SimpleExpressionBase _routesExpression;
        /// <summary>
        /// Optional; null when Populate is called without it, and passed unchanged to the service.
        /// </summary>
        private long? _sessionEntityKey;

        public ComputeTollCostsViewModel(IApplicationStatusService statusService, IEventAggregator eventAggregator, ICustomLogger logger, IComputeTollCostsService computeTollCostsService)
        {
            _logger = logger;
            _statusService = statusService;
            _computeTollCostsService = computeTollCostsService;
            _eventAggregator = eventAggregator;
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ComputeTollCostsJobInfo>>().Subscribe(HandleComputeTollCostsJobInfoUpdated);
            
            TitleInfo.Title = ProjectResources.CalculateTollCostsTitle;
            InitializeCommands();
        }

        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }
        /// <summary>
        /// Never reset, so each dialog starts at most one computation.
        /// </summary>
        public bool CalculateExecuted { get; private set; }
        public ICommand CalculateCommand { get; set; }
        public bool IsPlanning { get; set; }
        /// <summary>
        /// Set by the job update handler; true only when at least one route was computed.
        /// </summary>
        public bool HasUpdatedTollCosts { get; set; }

        /// <summary>
        /// The route count only feeds the confirmation text; the expression decides which routes
        /// the service computes.
        /// </summary>
        public void Populate(long numberOfRoutesToCalculate, SimpleExpressionBase expression, long? sessionEntityKey = null)
        {
            _routesExpression = expression;
            _sessionEntityKey = sessionEntityKey;
            Message = string.Format(ProjectResources.CalculateTollCostsConfirmationFormat, numberOfRoutesToCalculate);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Pairs with the subscription in the constructor so a disposed dialog stops reacting
            // to job updates.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ComputeTollCostsJobInfo>>().Unsubscribe(HandleComputeTollCostsJobInfoUpdated);
        }

        private void InitializeCommands()
        {
            CalculateCommand = new DelegateCommandEx(CalculateRoutesExecute, CalculateRoutesCanExecute, _logger, false);
        }

        private bool CalculateRoutesCanExecute(object o)
        {
            return !CalculateExecuted;
        }

        private void CalculateRoutesExecute(object o)
        {
            // The flag is set only after this call returns, so if the call throws the command
            // stays available.
            _computeTollCostsService.ComputeTollCosts(_routesExpression, _sessionEntityKey);
            CalculateExecuted = true;
            StartRecalculatingStatusBar();
        }
        
        private void StartRecalculatingStatusBar()
        {
            _statusService.ChangeStatusForView(this, ProjectResources.RecalculatingRoutesCaption);
            _statusService.StartProgressForView(this, true, 0, 0, false);
        }

        private void StopStatusBar()
        {
            _statusService.EndProgressForView(this);
            _statusService.ChangeStatusForView(this, ProjectResources.DoneCaption);
        }

        private void HandleComputeTollCostsJobInfoUpdated(List<ComputeTollCostsJobInfo> jobInfos)
        {
            // Every job info with state Completed in the update is reported; the handler does not
            // compare it with a job key, and other states are ignored.
            foreach (var jobInfo in jobInfos)
            {
                if (jobInfo.State == JobState.Completed)
                {
                    // RoutesTotal 10 with RoutesFailed 3 gives 7 computed routes,
                    // HasUpdatedTollCosts true and a message showing 7 and 3; if all 10 failed the
                    // count is 0 and the flag is false.
                    int numberOfRoutesComputed = jobInfo.Result.RoutesTotal - jobInfo.Result.RoutesFailed;

                    HasUpdatedTollCosts = numberOfRoutesComputed > 0;

                    StopStatusBar();
                    Message = string.Format(ProjectResources.CalculateTollCostsCompletedFormat, numberOfRoutesComputed, jobInfo.Result.RoutesFailed);
                }
            }
        }
    }
}
