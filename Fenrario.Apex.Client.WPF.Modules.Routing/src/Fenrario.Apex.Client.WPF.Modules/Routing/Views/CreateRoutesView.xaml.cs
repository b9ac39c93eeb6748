using DevExpress.Xpf.Core;
using Microsoft.Practices.Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public partial class CreateRoutesView : BaseView, IWorkspaceView, ICreateRoutesView
    {
        #region Data

        private IApplicationStatusService _statusService;
        private IEventAggregator _eventAggregator;

        #endregion

        #region Constructors

        public CreateRoutesView(ICreateRoutesViewModel viewModel, IApplicationStatusService statusService, IEventAggregator eventAggregator)
        {
            InitializeComponent();
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            // The view registers here and unregisters in Close.
            _statusService.RegisterView(this, true);
            // ViewModel must be set before the subscriptions below, because the getter reads it
            // back from DataContext.
            ViewModel = viewModel;
            ViewModel.ActivateResults += ActivateResultsHandler;
            ViewModel.PassesViewModel.AssignedEntities.CollectionChanged += AssignedPasses_CollectionChangedHandler;
            // Settings are restored after the handlers are attached, so changes to the assigned
            // passes raised while restoring reach AssignedPasses_CollectionChangedHandler.
            ViewModel.RestoreSettings();
        } 

        #endregion
        
        #region ICreateRoutesView Members

        public ICreateRoutesViewModel ViewModel
        {
            get 
            { 
                return this.DataContext as ICreateRoutesViewModel; 
            }
            set 
            { 
                DataContext = value;
            }
        }

        #endregion

        #region Private Methods

        private void ActivateResultsHandler(object sender, EventArgs e)
        {
            var resultsTab = this.FindName("ResultsTab") as DXTabItem;
            // IndexOf returns -1 if ResultsTab is not among the tab control's items.
            this.CreateRoutesTabControl.SelectedIndex = this.CreateRoutesTabControl.Items.IndexOf(resultsTab);
        }

        /// <summary>
        /// Used to enable/disable the Multi-Pass Optimization mode controls when the set of assigned passes changes.
        /// </summary>
        private void AssignedPasses_CollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The elements are looked up by name at run time. A missing tab, tab content of
            // another type, or a missing group box ends in a NullReferenceException.
            var optionsTab = this.FindName("OptionsTab") as DXTabItem;
            var optionsTabContent = optionsTab.Content as CreateRoutesOptionsView;
            var multiPassModeGroupBox = optionsTabContent.FindName("MultiPassModeGroupBox") as Control;

            //Note: modifying the Enabled property of the parent group control instead of modifying the Enabled property of the child controls.
            //This keeps them in sync at all times.
            if (ViewModel.PassesViewModel.AssignedEntities.Count < 2)
            {
                // Multi-pass needs at least two passes. With zero or one assigned pass the group
                // is disabled, and with two or more it is enabled.
                multiPassModeGroupBox.IsEnabled = false;
            }
            else
            {
                multiPassModeGroupBox.IsEnabled = true;
            }
        }

        #endregion

        #region IWorkspaceView Members

        /// <summary>
        /// Returns null to claim indifference to whether or not the workspace view is reorderable.
        /// <see cref="IWorkspaceView"/> interface documentation.
        /// </summary>
        public bool? IsLocked
        {
            get { return null; }
        }

        /// <summary>
        /// Views are not floating by default, but may be, subject to the single instance rules that apply when
        /// the view is brought to the front and given initialization data.
        /// <see cref="IWorkspaceView"/> interface documentation.
        /// </summary>
        public bool InitiallyFloating
        {
            get;
            set;
        }

        /// <summary>
        /// This view blocks duplication.
        /// <see cref="IWorkspaceView"/> interface documentation.
        /// </summary>
        public void DuplicateView()
        {
        }

        /// <summary>
        /// This view blocks duplication.
        /// <see cref="IWorkspaceView"/> interface documentation.
        /// </summary>
        public bool AllowDuplication
        {
            get { return false; }
        }

        /// <summary>
        /// Compares view by the two fundamentals - view type, and parameter value.
        /// </summary>
        /// <param name="viewType">Type of view.</param>
        /// <param name="parameter">Parameter value, or null for no parameters.</param>
        /// <returns>True if this view matches the provided view type and parameter value.</returns>
        public bool CompareViews(Type viewType, object parameter)
        {
            // Matches on type alone, including base types and interfaces of this view. The
            // parameter is ignored, so any parameter value matches.
            if (viewType.IsAssignableFrom(this.GetType()))
            {
                return true;
            }
            return false;
        }

        public void OnActivate()
        {
        }

        /// <summary>
        /// This form doesn't have any configuration data.
        /// </summary>
        public string ConfigurationData
        {
            get { return null; }
        }

        public WorkspaceViewPerspective Perspective
        {
            get;
            set;
        }

        public bool ExcludeFromPerspectives 
        {
            get;
            set;
        }

        #endregion

        #region ICreateRoutesView Members

        public void Initialize(object parameter)
        {
            // The call is ignored while routing is in progress, so the current order selection
            // stays as it is.
            if (!ViewModel.IsRouting)
            {
                if (parameter != null)
                {
                    // A list of groups or a list of orders limits routing to those items. Any
                    // other non-null type still turns off routing all orders without supplying
                    // any.
                    if (parameter is List<UnassignedOrderGroup>)
                    {
                        ViewModel.UnassignedOrderGroups = parameter as List<UnassignedOrderGroup>;
                    }
                    else if (parameter is List<Order>)
                    {
                        ViewModel.UnassignedOrders = parameter as List<Order>;
                    }
                    ViewModel.RouteAllUnassignedOrders = false;
                }
                else
                {
                    // No parameter means every unassigned order is routed.
                    ViewModel.RouteAllUnassignedOrders = true;
                }
            }
        }
        
        public event EventHandler RequestBringToFront;

        public void BringToFront(object parameter)
        {
            // Initialization runs before the bring-to-front request is raised, so handlers see the
            // updated view model.
            Initialize(parameter);

            if (RequestBringToFront != null)
            {
                RequestBringToFront(this, new EventArgs());
            }
        }

        public Size InitialFloatSize { get; set; }

        #endregion

        #region Private Event Handlers

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // Give focus to the 1st tab - so we can zoom from keyboard.
            this.OptionsTab.Focus();
        }

        #endregion

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
            // This always throws. AllowRestoreDefaultLayout returns false, so callers must check
            // it first.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the currently selected tab to the "Options" tab.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (this.CreateRoutesTabControl.HasItems)
            {
                // Selects the first tab, whichever it is. When there are no tabs, nothing changes.
                this.CreateRoutesTabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Used to expose the tab control to clients in the case that tabs need to be 
        /// programmatically selected.
        /// </summary>
        public DXTabControl TabControl
        {
            get { return CreateRoutesTabControl; }
        }

        public override void Close()
        {
            base.Close();
            _statusService.UnregisterView(this);
            ViewModel.ActivateResults -= ActivateResultsHandler;
            ViewModel.PassesViewModel.AssignedEntities.CollectionChanged -= AssignedPasses_CollectionChangedHandler;
            // The view model is disposed last, after its events are unhooked. It stays as
            // DataContext, so it must not be used after Close.
            ViewModel.Dispose();
        }
    }
}
