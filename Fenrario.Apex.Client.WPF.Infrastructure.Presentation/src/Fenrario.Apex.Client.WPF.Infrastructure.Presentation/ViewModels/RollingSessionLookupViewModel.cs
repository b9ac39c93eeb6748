/*
 * Lookup for rolling routing sessions that selects a newly created session once the list
 * refreshes, after the user asks for a new one. NewItemExecute listens briefly for creation events
 * and records the new session's key. OnRollingSessionListRefreshed later finds that key in the
 * refreshed list and pushes the match into the selection and the attached control. These steps run
 * only when the list view model implements IRollingSessionListViewModel; otherwise the base lookup
 * behavior applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class RollingSessionLookupViewModel : EntityLookupViewModel<RollingRoutingSession>
    {
        #region Fields

        private IEventAggregator _eventAggregator;

        /// <summary>
        /// Key of a newly created session waiting to be selected, or null when nothing is pending.
        /// The creation handler sets it, and a refresh that selects it clears it.
        /// </summary>
        private long? _newRollingSessionToSelectKey;

        private ICustomLogger _logger;

        #endregion

        public RollingSessionLookupViewModel(IEntityListViewModel<RollingRoutingSession> viewModel, IEventAggregator eventAggregator, ICustomLogger logger, IExpressionsViewModel<RollingRoutingSession> expressionsViewModel, IUnityContainer container) : base(viewModel, eventAggregator, logger, expressionsViewModel, container)
        {
            _eventAggregator = eventAggregator;
            _logger = logger;

            if (viewModel is IRollingSessionListViewModel)
            {
                var rollingSessionListViewModel = viewModel as IRollingSessionListViewModel;
                if (null != rollingSessionListViewModel)
                {
                    // This refresh subscription is removed again in OnDispose.
                    rollingSessionListViewModel.ListRefreshed += OnRollingSessionListRefreshed;
                }
            }
        }

        #region Properties

        public Controls.RollingSessionLookupControl Control { get; set; }

        #endregion

        #region Base Class Override

        protected override void NewItemExecute()
        {
            if (ListViewModel is IRollingSessionListViewModel)
            {
                // Lookup completion is signalled with NewItem set before the new session is
                // created.
                FireLookupComplete(new LookupCompleteEventArgs() { NewItem = true });

                // create an event subscription that will wait until any new rolling session is created
                var subscriptionToken = _eventAggregator
                    .GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>()
                    .Subscribe(HandleNewRollingSessionCreation);

                // create a new RollingRoutingSession
                ListViewModel.NewItemCommand.Execute(false);

                // The unsubscribe is queued through a background task back onto the UI thread. The
                // subscription therefore stays open for creation events raised before that queued
                // work runs.
                ThreadHelper.RunInBackground(() =>
                {
                    ThreadHelper.RunOnUI(() =>
                    {
                        _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>().Unsubscribe(subscriptionToken);
                    });
                }, false);
            }
            else
            {
                base.NewItemExecute();
            }
        }

        #endregion

        private void HandleNewRollingSessionCreation(List<DailyRoutingSession> newItems)
        {
            // should only be one

            if (1 == newItems.Count)
            {
                // Only a batch of exactly one item sets the pending key. Batches of zero or
                // several items leave any earlier key unchanged.
                _newRollingSessionToSelectKey = newItems[0].EntityKey;
                _logger.LogInfo($"Setting New Rolling Session Key to {_newRollingSessionToSelectKey}");
            }
        }

        private void OnRollingSessionListRefreshed(object sender, EventArgs e)
        {
            // Both a pending key and a control are required. Without a control, the key stays
            // pending for a later refresh.
            if (_newRollingSessionToSelectKey != null &&
                Control != null)
            {
                var rollingSessionListViewModel = sender as IRollingSessionListViewModel;
                if (rollingSessionListViewModel != null)
                {
                    // If the refreshed list has no entity with that key, SelectedItem and the
                    // control's EditValue become null.
                    SelectedItem = rollingSessionListViewModel.GetEntities().FirstOrDefault(rs =>
                        rs.EntityKey == _newRollingSessionToSelectKey.Value);
                    Control.EditValue = SelectedItem;

                    // Clearing the key makes later refreshes leave the selection alone.
                    _newRollingSessionToSelectKey = null;

                    // Asks WPF to re-query CanExecute on commands, since the selection changed
                    // outside normal input.
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        /// <summary>
        /// Detaches from the list view model's refresh event before the base disposal runs.
        /// </summary>
        protected override void OnDispose()
        {
            if (ListViewModel is IRollingSessionListViewModel)
            {
                var rollingSessionListViewModel = ListViewModel as IRollingSessionListViewModel;
                if (rollingSessionListViewModel != null)
                {
                    rollingSessionListViewModel.ListRefreshed -= OnRollingSessionListRefreshed;
                }
            }
            
            base.OnDispose();
        }
    }
}
