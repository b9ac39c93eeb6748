/*
 * Lets the user pick an AssignDaysPass from a popup, clear the choice, or create a new pass on the
 * spot. Creating a pass closes the popup and subscribes to EntitiesCreatedEvent<AssignDaysPass>.
 * It then opens a single-entity editor seeded with the key of the current RoutingSession. When the
 * next creation event carries exactly one pass, that pass becomes EditValue and is appended to
 * ItemsSource. The subscription token is the only state carried from CreatePass to that handler,
 * and RoutingSession must be set before a pass can be created.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public class AssignDaysPassPopupEditControl : StrategicPassPopupEditControl<AssignDaysPass>
    {
        #region Dependency properties

        /// <summary>
        /// HandleNewItemCreation appends each newly created pass to this value by treating it as a
        /// List&lt;AssignDaysPass&gt;.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
          DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(AssignDaysPassPopupEditControl), new UIPropertyMetadata(new List<AssignDaysPass>()));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Gates NewPassCommand and supplies the EntityKey stamped on the pass that CreatePass
        /// seeds.
        /// </summary>
        public static readonly DependencyProperty RoutingSessionProperty =
          DependencyProperty.Register("RoutingSession", typeof(StrategicRoutingSession), typeof(AssignDaysPassPopupEditControl), new UIPropertyMetadata(null));

        public StrategicRoutingSession RoutingSession
        {
            get { return (StrategicRoutingSession)GetValue(RoutingSessionProperty); }
            set { SetValue(RoutingSessionProperty, value); }
        }

        #endregion Dependency properties

        /// <summary>
        /// Non-null only from CreatePass until the next creation event, so at most one handler is
        /// subscribed at a time.
        /// </summary>
        private SubscriptionToken _newPassSubToken;

        public AssignDaysPassPopupEditControl()
        {
            NewPassCommand = new DelegateCommandEx(CreatePass, CanCreatePass);
            NoneCommand = new DelegateCommandEx(NoneExecute, CanNoneExecute);
            // The None button plus AllowNullInput let the editor hold no pass at all, which
            // NoneCommand relies on.
            ShowNoneButton = true;
            AllowNullInput = true;
        }

        private bool CanNoneExecute()
        {
            // Nothing to clear when no pass is selected, so the None command is disabled then.
            return EditValue != null;
        }

        private void NoneExecute()
        {
            EditValue = null;

            this.ClosePopup();
            // Re-lays out the control after the value and popup state change.
            UpdateLayout();
        }

        private bool CanCreatePass()
        {
            return RoutingSession != null;
        }

        private void CreatePass()
        {
            ClosePopup();

            IEntityEditorView<AssignDaysPass> NewPassControl;
            // Drops a subscription left by an earlier click, so repeated clicks never stack
            // handlers that would each select the created pass.
            if (_newPassSubToken != null)
                _eventAggregator.GetEvent<EntitiesCreatedEvent<AssignDaysPass>>().Unsubscribe(_newPassSubToken);
            _newPassSubToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<AssignDaysPass>>().Subscribe(
            HandleNewItemCreation);

            NewPassControl = _container.Resolve<IEntityEditorView<AssignDaysPass>>();
            
            NewPassControl.ViewModel.EntityDataService = _container.Resolve<IEntityDataService<AssignDaysPass>>();
            NewPassControl.ViewModel.EditorMode = EntityEditorMode.CreateSingle;
            // The editor starts with one blank pass already tied to the session, so the user only
            // fills in the remaining fields.
            NewPassControl.ViewModel.Populate(new ObservableCollection<AssignDaysPass>() { new AssignDaysPass() { SessionEntityKey = RoutingSession.EntityKey } }, null);
            // The editor is shown and the method returns at once, so the result arrives later
            // through HandleNewItemCreation rather than here.
            RegionTool.AddView(NewPassControl);

        }

        private void HandleNewItemCreation(List<AssignDaysPass> newItems)
        {
            // The event is global, so the first creation event of this type after CreatePass ends
            // the subscription, whatever raised it.
            if (_newPassSubToken != null)
            {
                _eventAggregator.GetEvent<EntitiesCreatedEvent<AssignDaysPass>>().Unsubscribe(_newPassSubToken);
                _newPassSubToken = null;
            }

            // Only a batch of exactly one is adopted; for a batch of two, EditValue stays
            // unchanged though the subscription has still ended.
            if (newItems.Count == 1)
            {
                EditValue = newItems.First();
                (ItemsSource as List<AssignDaysPass>).Add(newItems.First());
            }
        }
    }
}
