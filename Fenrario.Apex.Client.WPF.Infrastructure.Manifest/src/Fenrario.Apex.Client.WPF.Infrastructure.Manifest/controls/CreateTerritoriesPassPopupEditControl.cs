/*
 * Lets the user choose a CreateTerritoriesPass from a popup or create a new one, with no option to
 * clear the selection. The new-pass command closes the popup and subscribes to
 * EntitiesCreatedEvent<CreateTerritoriesPass>. It then shows an editor seeded with a pass keyed to
 * RoutingSession. The handler ends the subscription on the first event and selects the created
 * pass when exactly one arrives.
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
    public class CreateTerritoriesPassPopupEditControl : StrategicPassPopupEditControl<CreateTerritoriesPass>
    {
        #region Dependency properties

        /// <summary>
        /// New passes are added to this value as a List&lt;CreateTerritoriesPass&gt; once created.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
          DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(CreateTerritoriesPassPopupEditControl), new UIPropertyMetadata(new List<CreateTerritoriesPass>()));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Must be set for NewPassCommand to run, since its EntityKey seeds the new pass.
        /// </summary>
        public static readonly DependencyProperty RoutingSessionProperty =
          DependencyProperty.Register("RoutingSession", typeof(StrategicRoutingSession), typeof(CreateTerritoriesPassPopupEditControl), new UIPropertyMetadata(null));

        public StrategicRoutingSession RoutingSession
        {
            get { return (StrategicRoutingSession)GetValue(RoutingSessionProperty); }
            set { SetValue(RoutingSessionProperty, value); }
        }

        #endregion Dependency properties

        public CreateTerritoriesPassPopupEditControl()
        {
            NewPassCommand = new DelegateCommandEx(CreatePass, CanCreatePass);
            // No None button here and AllowNullInput is left unset, so this control offers no way
            // to clear its value.
            ShowNoneButton = false;
        }

        /// <summary>
        /// Holds the live EntitiesCreatedEvent subscription between CreatePass and its handler.
        /// </summary>
        private SubscriptionToken _newPassSubToken;

        private bool CanCreatePass()
        {
            return RoutingSession != null;
        }

        private void CreatePass()
        {
            ClosePopup();

            IEntityEditorView<CreateTerritoriesPass> NewPassControl;
            // Clears an earlier subscription so a second click replaces rather than adds a
            // handler.
            if (_newPassSubToken != null)
                _eventAggregator.GetEvent<EntitiesCreatedEvent<CreateTerritoriesPass>>().Unsubscribe(_newPassSubToken);
            _newPassSubToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<CreateTerritoriesPass>>().Subscribe(
            HandleNewItemCreation);
            NewPassControl = _container.Resolve<IEntityEditorView<CreateTerritoriesPass>>();
           

            NewPassControl.ViewModel.EntityDataService = _container.Resolve<IEntityDataService<CreateTerritoriesPass>>();
            NewPassControl.ViewModel.EditorMode = EntityEditorMode.CreateSingle;
            // The editor opens in CreateSingle mode with one pass whose SessionEntityKey is
            // already set.
            NewPassControl.ViewModel.Populate(new ObservableCollection<CreateTerritoriesPass>() { new CreateTerritoriesPass() { SessionEntityKey = RoutingSession.EntityKey } }, null);
            // Showing the view does not wait for creation; the new pass is delivered by the event
            // subscribed above.
            RegionTool.AddView(NewPassControl);

        }

        private void HandleNewItemCreation(List<CreateTerritoriesPass> newItems)
        {
            // Unsubscribes on the first event received, so later creations elsewhere no longer
            // change this control.
            _eventAggregator.GetEvent<EntitiesCreatedEvent<CreateTerritoriesPass>>().Unsubscribe(_newPassSubToken);
            _newPassSubToken = null;
            // A created batch of any size but one leaves EditValue and ItemsSource untouched.
            if (newItems.Count == 1)
            {
                EditValue = newItems.First();
                (ItemsSource as List<CreateTerritoriesPass>).Add(newItems.First());
            }
        }

    }
}
