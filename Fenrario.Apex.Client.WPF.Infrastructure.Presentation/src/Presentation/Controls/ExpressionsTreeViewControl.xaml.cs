using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for ExpressionsTreeViewControl.xaml: shows the expression infos (ExpressionsHelper) of its
    /// data context as a tree, composite expressions over their parts.
    /// </summary>
    public partial class ExpressionsTreeViewControl : TreeView
    {
        public ExpressionsTreeViewControl()
        {
            // Loads the layout from the XAML file; this class adds no state or behaviour of its
            // own.
            InitializeComponent();
        }
    }
}
