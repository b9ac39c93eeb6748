using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// A control that allows selection of a pass from a list or the creation of a new pass.
    /// </summary>
    public partial class PassPopupEditControl : PopupBaseEdit
    {
        #region Fields

        private IEventAggregator _eventAggregator;
        private IAggregateRootEntityActions<DailyPass> _passActions;
        private IUnityContainer _container;
        /// <summary>
        /// Token of the pending creation subscription; null when no creation is awaited.
        /// </summary>
        private SubscriptionToken _newPassToken;

        #endregion

        #region Properties

        /// <summary>
        /// The default list is one instance shared by every control that does not set ItemsSource.
        /// Items added on creation go into it for all of them.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource",
            typeof (IEnumerable), typeof (PassPopupEditControl), new UIPropertyMetadata(new List<DailyPass>()));

        /// <summary>
        ///     Gets or sets the source collection.
        /// </summary>
        /// <value>
        ///     The source collection.
        /// </value>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty RoutingSessionProperty = DependencyProperty.Register("RoutingSession", typeof(DailyRoutingSession), typeof(PassPopupEditControl), new UIPropertyMetadata(null));

        /// <summary>
        ///     Gets or sets the routing session that new passes will be allocated to.
        /// </summary>
        public DailyRoutingSession RoutingSession
        {
            get { return (DailyRoutingSession)GetValue(RoutingSessionProperty); }
            set { SetValue(RoutingSessionProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the command to execute when the user requests a new pass.
        /// </summary>
        public ICommand NewPassCommand { get; private set; }

        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="PassPopupEditControl" /> class.
        /// </summary>
        public PassPopupEditControl()
        {
            InitializeComponent();

            // In the designer no container is resolved, so these fields stay null there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _eventAggregator = _container.Resolve<IEventAggregator>();
                _passActions = _container.Resolve<IAggregateRootEntityActions<DailyPass>>();
            }

            // The command is enabled only while RoutingSession is set, which CreatePass relies on.
            NewPassCommand = new DelegateCommandEx(CreatePass, CanCreatePass);
        }

        /// <summary>
        /// Determines whether the new pass command can be executed.
        /// </summary>
        /// <returns></returns>
        private bool CanCreatePass()
        {
            // Only when a session is selected.
            return RoutingSession != null;
        }

        /// <summary>
        /// Handles the creation of a new pass.
        /// </summary>
        private void CreatePass()
        {
            // Close the popup.
            ClosePopup();

            // Subscribe to the entity created event.
            if (_newPassToken != null)
                _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyPass>>().Unsubscribe(_newPassToken);
            // This replaces any earlier subscription, so only the latest create request is
            // tracked.
            _newPassToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyPass>>().Subscribe(HandleNewItemCreation);

            // Resolve the pass editor and view.
            var view = _container.Resolve<IEntityEditorView<DailyPass>>();

            // Set the editor view's view model with a data service and editor mode.
            view.ViewModel.EntityDataService = _container.Resolve<IEntityDataService<DailyPass>>();
            view.ViewModel.EditorMode = EntityEditorMode.CreateSingle;

            // Populate the editor view with the new pass (allocated to the provided routing session), and no parent.
            var list = new ObservableCollection<DailyPass> { new DailyPass { SessionEntityKey = RoutingSession.EntityKey } };
            view.ViewModel.Populate(list, null);

            // Add the editor view to a region so the user can interact with it.
            RegionTool.AddView(view);
        }

        #region Event Handlers

        /// <summary>
        /// Handles the creation of new items.
        /// </summary>
        /// <param name="newItems">The new items.</param>
        private void HandleNewItemCreation(List<DailyPass> newItems)
        {
            // Unsubscribe from the event.
            if (_newPassToken != null)
            {
                // One-shot subscription: it is removed at the first creation event, even if that
                // event holds several passes.
                _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyPass>>().Unsubscribe(_newPassToken);
                _newPassToken = null;
            }

            // Only a single created pass is selected. It is added to ItemsSource only when that is
            // an IList; otherwise it is just set as the value.
            if (newItems.Count == 1)
            {
                EditValue = newItems[0];
                var items = ItemsSource as IList;
                if (items != null)
                    items.Add(newItems[0]);
            }
        }

        /// <summary>
        /// Picking an item sets the value, closes the popup and returns focus to this editor.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var list = sender as System.Windows.Controls.ListBox;
            EditValue = list.SelectedItem;
            ClosePopup();

            // The user is done with this control.
            Focus();
        }

        private void PopupBaseEdit_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateLayout();
        }

        #endregion Event Handlers
    }
}
