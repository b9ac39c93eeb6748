using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// View for suggest routetemplate. 
    /// </summary>
    public partial class SuggestRouteTemplateView : BaseDialogView
    {
        /// <summary>
        /// An instance of IApplicationStatusService used to manage application level actions
        /// </summary>
        private readonly IApplicationStatusService _statusService = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statusService">The application status service.</param>
        public SuggestRouteTemplateView(IApplicationStatusService statusService)
        {
            this.InitializeComponent();
            // Subscribed before any view model is assigned, so the results hookup also runs for a
            // DataContext set after construction.
            this.DataContextChanged += SuggestRouteTemplateView_DataContextChanged;

            _statusService = statusService;
            _statusService.RegisterView(this, true);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SuggestRouteTemplateView()
        {
            // Pairs with the RegisterView call in the constructor. It runs only when the garbage
            // collector finalizes the view, not when the dialog closes.
            _statusService.UnregisterView(this);
        }

        #region ViewModel

        /// <summary>
        /// Viewmodel for the view
        /// </summary>
        public SuggestRouteTemplateViewModel ViewModel
        {
            get
            {
                // Returns null whenever DataContext holds anything other than a
                // SuggestRouteTemplateViewModel, including null.
                return DataContext as SuggestRouteTemplateViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Perform setting the current datacontext and setup viewmodel eventhandlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuggestRouteTemplateView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.DataContext is SuggestRouteTemplateViewModel)
            {
                // ActivateResultsHandler is to switch from the optimize options tab to the result tab. 
                // After the optimization is done this should show the result tab to show the optimization results
                ViewModel.ActivateResults -= ActivateResultsHandler;
                // Removing first keeps exactly one subscription if the same view model is set
                // again, so one event switches tabs once.
                ViewModel.ActivateResults += ActivateResultsHandler;
            }
        }

        /// <summary>
        /// Perform "presenting" the resulttab. The optimization has been finished and items are in the result tab. This presents the results on forehand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivateResultsHandler(object sender, EventArgs e)
        {
            var resultsTab = this.FindName("ResultsTab") as DXTabItem;

            // FindName returns null when no element named ResultsTab is in this view's name scope;
            // the selection is then left as it is.
            if (resultsTab != null)
            {
                int resultsTabIndex = this.SuggestRouteTemplateTabControl.Items.IndexOf(resultsTab);
                this.SuggestRouteTemplateTabControl.SelectedIndex = resultsTabIndex;
            }
        }

        #endregion
    }
}
