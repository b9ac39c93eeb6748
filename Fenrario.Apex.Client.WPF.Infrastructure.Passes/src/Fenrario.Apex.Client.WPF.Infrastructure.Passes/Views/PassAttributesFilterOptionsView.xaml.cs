/*
 * Docked filter options panel for pass attributes that resizes its include, exclude and advanced
 * filter rows when a dock item is expanded. On expansion it refreshes each filter view model's
 * tooltip expressions. It then gives every group that contains expressions a star-sized row to
 * share the remaining height, shrinks an empty group to its content size, and finally asks the
 * view model to raise its show-labels change. The dock layout manager's own context menu is
 * suppressed.
 */
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking.Base;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesFilterOptionsView.xaml
    /// </summary>
    public partial class PassAttributesFilterOptionsView : BaseView
    {
    	#region Constructors

        public PassAttributesFilterOptionsView()
        {
            InitializeComponent();
        }

        #endregion

		#region Properties     

		public PassAttributesViewModel ViewModel
		{
			get { return DataContext as PassAttributesViewModel; }
			set { DataContext = value; }
		}
		
		#endregion

        #region Event Handlers

        private void DockLayoutManager_DockItemExpanded(object sender, DockItemExpandedEventArgs e)
        {
            // Update the expressions groups' tooltips and the visibility of their rows once the filters group is expanded.

            ViewModel.AdvancedFiltersViewModel.UpdateTooltipExpressions();
            ViewModel.IncludeFiltersViewModel.UpdateTooltipExpressions();
            ViewModel.ExcludeFiltersViewModel.UpdateTooltipExpressions();

            // Update visibility of expression groups.
            if (ViewModel.IncludeFiltersViewModel.ContainsExpressions)
            {
                IncludeRow.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                IncludeRow.Height = GridLength.Auto;
            }

            if (ViewModel.ExcludeFiltersViewModel.ContainsExpressions)
            {
                ExcludeRow.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                ExcludeRow.Height = GridLength.Auto;
            }

            if (ViewModel.AdvancedFiltersViewModel.ContainsExpressions)
            {
                AdvancedRow.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                AdvancedRow.Height = GridLength.Auto;
            }

            ViewModel.FireShowLabelsPropertyChanged();
        }

        private void DockLayoutManager_ShowingMenu(object sender, ShowingMenuEventArgs e)
        {
            // We don't want any context menu.
            e.Show = false;
        }

        #endregion
    }
}
