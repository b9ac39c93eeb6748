/*
 * Shows an ISortDetailViewModel whose ViewModel property reads and writes the control's
 * DataContext. On load, the control asks its scrolling ancestors to scroll the whole control into
 * view.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for SortDetailView.xaml
    /// </summary>
    public partial class SortDetailView : UserControl
    {
        public SortDetailView()
        {
            InitializeComponent();
        }

        public ISortDetailViewModel ViewModel
        {
            // Returns null if DataContext is unset or holds another type.
            get { return this.DataContext as ISortDetailViewModel; }
            set { this.DataContext = value; }
        }

        private void SortDetailView_Loaded(object sender, RoutedEventArgs e)
        {
            this.BringIntoView();
        }
    }
}
