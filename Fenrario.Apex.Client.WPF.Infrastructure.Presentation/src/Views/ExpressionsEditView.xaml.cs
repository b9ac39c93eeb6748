using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ExpressionsEditView.xaml: the filter expressions of a view configuration or lookup,
    /// as a tree of composite and comparison expressions.
    /// </summary>
    public partial class ExpressionsEditView : UserControl
    {
        public ExpressionsEditView()
        {
            InitializeComponent();
        }

        public IExpressionsViewModel ViewModel
        {
            // Returns null when DataContext is unset or is not an IExpressionsViewModel; the
            // setter replaces the DataContext outright.
            get { return DataContext as IExpressionsViewModel; }
            set { DataContext = value; }
        }
    }
}
