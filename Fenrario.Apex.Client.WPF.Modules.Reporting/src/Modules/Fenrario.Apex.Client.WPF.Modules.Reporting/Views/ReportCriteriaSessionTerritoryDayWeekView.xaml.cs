/*
 * Hosts the criteria form for a session, territory, day and week report. The constructor lays out
 * the XAML, registers the view with the application status service and binds the typed view model,
 * and Close unregisters it. Two selection handlers copy the list controls' selection changes into
 * the view model's selected territory and week collections, so the view model tracks what the user
 * picked.
 */
#region

using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Utils;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportCriteriaSessionTerritoryDayWeekView
    {
        #region Initialization
        
        private readonly IUnityContainer _container;
        private readonly IApplicationStatusService _statusService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="report"></param>
        /// <param name="viewModel"></param>
        public ReportCriteriaSessionTerritoryDayWeekView(IUnityContainer container, Report report, BaseReportViewModel viewModel, IApplicationStatusService statusService)
            : base(container, report, viewModel)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = container;
            }//if


            InitializeComponent();

            _statusService = statusService;
            _statusService.RegisterView(this, true);

            // A view model of another type casts to null, which the setter ignores, leaving
            // DataContext unchanged.
            ViewModel = viewModel as SessionTerritoryDayWeekViewModel;

        }//ctor

        /// <summary>
        ///  ViewModel
        /// </summary>
        public SessionTerritoryDayWeekViewModel ViewModel
        {
            get { return DataContext as SessionTerritoryDayWeekViewModel; }
			set
			{
				if (value != null)
				{
					DataContext = value;
					InitializeControl();
				}
			}
		}//prop
		#endregion

		#region Cleanup
		public override void Close()
		{
			base.Close();
			_statusService.UnregisterView(this);
		}
		#endregion
		
		#region Private Methods
		private void InitializeControl()
        {
	        
        }//Initialize

        /// <summary>
        /// Removes deselected territories before adding new ones. Switching the selection from A to
        /// B gives RemovedItems {A} and AddedItems {B}, so A leaves SelectedTerritories and B joins
        /// it.
        /// </summary>
        private void Territories_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The typed foreach casts each item, so a removed or added item that isn't a Territory
            // throws InvalidCastException.
            foreach (Territory territory in e.RemovedItems) ViewModel.SelectedTerritories.Remove(territory);
            foreach (Territory territory in e.AddedItems) ViewModel.SelectedTerritories.Add(territory);
        }

        /// <summary>
        /// Uses the same pattern as the territory handler, keeping SelectedWeeks in step with the
        /// week list's selection.
        /// </summary>
        private void Weeks_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (WeekDisplay week in e.RemovedItems) ViewModel.SelectedWeeks.Remove(week);
            foreach (WeekDisplay week in e.AddedItems) ViewModel.SelectedWeeks.Add(week);
        }
        #endregion
    }
}
