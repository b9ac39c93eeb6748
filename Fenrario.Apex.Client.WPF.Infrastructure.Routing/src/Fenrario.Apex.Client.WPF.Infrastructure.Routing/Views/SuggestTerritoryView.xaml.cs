using System;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// View for suggest territory. Consists of a main tab control with the suggestions for each recurring order, the options of the suggestion,
    /// the territories to consider and the orders placed in territories.
    /// </summary>
    public partial class SuggestTerritoryView : BaseDialogView
    {
        /// <summary>
        /// An instance of IApplicationStatusService used to manage application level actions
        /// </summary>
        private readonly IApplicationStatusService _statusService = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statusService">The application status service.</param>
        public SuggestTerritoryView(IApplicationStatusService statusService)
        {
            // The grid-free view needs no design-mode guard here because no container lookup is
            // done in the constructor.
            this.InitializeComponent();
            this.DataContextChanged += SuggestTerritoryView_DataContextChanged;

            _statusService = statusService;
            // The view stays registered with the status service until the finalizer below runs.
            _statusService.RegisterView(this, true);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SuggestTerritoryView()
        {
            _statusService.UnregisterView(this);
        }

        #region ViewModel

        /// <summary>
        /// Viewmodel for the view
        /// </summary>
        public SuggestTerritoryViewModel ViewModel
        {
            get
            {
                // Null whenever the DataContext is anything other than a
                // SuggestTerritoryViewModel.
                return DataContext as SuggestTerritoryViewModel;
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
        private void SuggestTerritoryView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a SuggestTerritoryViewModel gets the handler, so ViewModel is non-null inside
            // this branch.
            if (this.DataContext is SuggestTerritoryViewModel)
            {
                // All the recurring orders have been placed: show them in the results tab
                ViewModel.ActivateResults -= ActivateResultsHandler;
                // Removing first keeps a single subscription when the same view model is assigned
                // again.
                ViewModel.ActivateResults += ActivateResultsHandler;
            }
        }

        /// <summary>
        /// Presents the results tab once the suggestions have been accepted or auto inserted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivateResultsHandler(object sender, EventArgs e)
        {
            // The tab index is looked up at run time, so reordering tabs in XAML keeps this
            // working; IndexOf returns -1 if ResultsTab is not among the items.
            this.SuggestTerritoryTabControl.SelectedIndex = this.SuggestTerritoryTabControl.Items.IndexOf(this.ResultsTab);
        }

        #endregion
    }
}
