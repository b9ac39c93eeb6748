using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// View for suggest route. Consists of a maintab control with four sub tabs with the suggestions, input to select parameters for optimzation,
    /// the routes to keep in mind during optimization and the results of it.
    /// </summary>
    public partial class SuggestRouteView : BaseDialogView, ITabbed
    {
        /// <summary>
        /// An instance of IApplicationStatusService used to manage application level actions
        /// </summary>
        private readonly IApplicationStatusService _statusService = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statusService">The application status service.</param>
        public SuggestRouteView(IApplicationStatusService statusService)
        {
            this.InitializeComponent();
            // Hooked before the status service registration so a DataContext assigned later still
            // wires up ActivateResults.
            this.DataContextChanged += SuggestRouteView_DataContextChanged;

            _statusService = statusService;
            _statusService.RegisterView(this, true);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SuggestRouteView()
        {
            // Pairs with RegisterView in the constructor. It runs only when the garbage collector
            // finalizes the view, not when the dialog closes.
            _statusService.UnregisterView(this);
        }

        #region ViewModel

        /// <summary>
        /// Viewmodel for the view
        /// </summary>
        public SuggestRouteViewModel ViewModel
        {
            get
            {
                return DataContext as SuggestRouteViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion
        #region Eventhandlers

        /// <summary>
        /// Perform "presenting" the resulttab. The optimization has been finished and items are in the result tab. This presents the results on forehand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivateResultsHandler(object sender, EventArgs e)
        {
            var resultsTab = this.FindName("ResultsTab") as DXTabItem;

            int resultsTabIndex = this.SuggestRouteTabControl.Items.IndexOf(resultsTab);
            this.SuggestRouteTabControl.SelectedIndex = resultsTabIndex;
        }

        /// <summary>
        /// Perform setting the current datacontext and setup viewmodel eventhandlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuggestRouteView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The type check skips any other DataContext value, including null when the context is
            // cleared, because ViewModel would then be null.
            if(this.DataContext is SuggestRouteViewModel)
            {
                // ActivateResultsHandler is to switch from the optimize options tab to the result tab. 
                // After the optimization is done when a route has been found this should show the result tab to show the optimization results
                ViewModel.ActivateResults -= ActivateResultsHandler;
                // Removing first keeps exactly one subscription when the same view model is
                // assigned again, so one event switches tabs once.
                ViewModel.ActivateResults += ActivateResultsHandler;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on every tab switch. Only entering the tab whose content is a
        /// SuggestRouteSelectedRoutesView refetches the filter routes, so their filter state is
        /// reset each time that tab is shown.
        /// </summary>
        private void tabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e)
        {
            var tabControl = sender as DXTabControl;

            if (tabControl.Items.Count > 0)
            {
                // An item that is not a ContentControl casts to null and is ignored by the check
                // below.
                var toTab = e.NewSelectedItem as ContentControl;

                // selected route tab treats routes as filter so reset them if needed
                if (toTab != null && toTab.Content is SuggestRouteSelectedRoutesView)
                {
                    // Assumes the DataContext is already a SuggestRouteViewModel when this tab is
                    // entered, since ViewModel is used without a null check.
                    ViewModel.FetchRoutesToFilter.Execute(null);
                }
            }
        }

        /// <summary>
        /// Selects the default tab which is the first item
        /// </summary>
        public void SelectDefaultTab()
        {
            if (this.SuggestRouteTabControl.HasItems)
            {
                // Index 0 is the first tab. The HasItems guard leaves an empty control's selection
                // untouched.
                this.SuggestRouteTabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Expose the tabcontrol
        /// </summary>
        /// <returns>The (only) tab control within the view</returns>
        public DXTabControl TabControl
        {
            get
            {
                return SuggestRouteTabControl;
            }
        }
        #endregion
    }
}
