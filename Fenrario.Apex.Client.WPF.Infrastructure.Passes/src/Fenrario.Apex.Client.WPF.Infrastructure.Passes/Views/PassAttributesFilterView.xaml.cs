/*
 * Single filter group editor whose Or and And buttons switch the filters view model between Or and
 * And combination, and which exposes a bindable service location category perspective string.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesFilterView.xaml
    /// </summary>
    public partial class PassAttributesFilterView : BaseView
    {
        /// <summary>
        /// Registered with a null default, so the string is null until a value is set or bound.
        /// </summary>
        public static readonly DependencyProperty ServiceLocationCategoryPerspectiveStringProperty =
            DependencyProperty.Register("ServiceLocationCategoryPerspectiveString", typeof(string),
                typeof(PassAttributesFilterView), new UIPropertyMetadata(null));

		#region Constructors

        public PassAttributesFilterView()
        {
            InitializeComponent();
        }

        #endregion

		#region Properties     

		public PassAttributesFiltersViewModel ViewModel
		{
			get { return DataContext as PassAttributesFiltersViewModel; }
			set { DataContext = value; }
		}
		
		#endregion

        private void OrButton_Checked(object sender, RoutedEventArgs e)
        {
            // Writes only when the value actually changes, so a Checked event that matches the
            // current state does not set the property again.
            if (ViewModel.IsAndExpression)
            {
                ViewModel.IsAndExpression = false;
            }
        }

        private void AndButton_Checked(object sender, RoutedEventArgs e)
        {
            // Mirror of the Or handler: sets true only when the value is currently false.
            if (ViewModel.IsAndExpression == false)
            {
                ViewModel.IsAndExpression = true;
            }
        }

        public string ServiceLocationCategoryPerspectiveString
        {
            get { return (string)GetValue(ServiceLocationCategoryPerspectiveStringProperty); }
            set { SetValue(ServiceLocationCategoryPerspectiveStringProperty, value); }
        }
    }
}
