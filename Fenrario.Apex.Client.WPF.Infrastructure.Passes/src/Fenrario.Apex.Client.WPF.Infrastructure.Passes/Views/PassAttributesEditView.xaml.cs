/*
 * Tabbed editor for pass attributes that builds the advanced filter expression editor only when it
 * is first needed. Whenever the tab selection or the Filters tab's data context changes, it checks
 * whether the Filters tab is selected and its advanced filters placeholder is still empty. Only
 * then does it create an expressions editor bound to the view model's advanced filters
 * expressions. The ITabbed members expose the tab control and select its first tab.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesEditView.xaml
    /// </summary>
    public partial class PassAttributesEditView : BaseView, ITabbed
    {
		#region Constructors

        public PassAttributesEditView()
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

		public IPassAttributesEditViewStrategy PassAttributesEditViewStrategy { get; set; }
		
		#endregion
        
        #region Helper Methods

        private void PopulateFiltersViewModel()
        {
            // The empty-placeholder check means the editor is created once; later tab switches
            // reuse the editor already in place.
            if ((TabControl.SelectedItem != null) && (TabControl.SelectedItem == FiltersTab) && (FiltersTab.FilterCriteriaView.AdvancedFiltersPlaceHolder.Content == null))
            {
                ExpressionsEditView expressionsEditView = new ExpressionsEditView();
                expressionsEditView.DataContext = ViewModel.AdvancedFiltersViewModel.ExpressionsViewModel;
                FiltersTab.FilterCriteriaView.AdvancedFiltersPlaceHolder.Content = expressionsEditView;
            }
        }

        #endregion

        #region Private Event Handlers

        private void TabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e)
        {
            PopulateFiltersViewModel();
        }

        private void FiltersTab_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            PopulateFiltersViewModel();
        }

        #endregion

        #region ITabbed implementation

        public void SelectDefaultTab()
        {
            // An empty tab control is left unchanged, since index 0 would have no item to select.
            if (TabControl.HasItems)
            {
                TabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }

        #endregion
    }
}
