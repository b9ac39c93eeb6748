/*
 * A tree view whose layout is loaded from its markup and whose data context is exposed as a typed
 * checkbox tree item view model.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for CheckboxTree.xaml
    /// </summary>
    public partial class CheckboxTree : TreeView
    {
        public CheckboxTree()
        {
            InitializeComponent();
        }

        public ICheckboxTreeItemViewModel ViewModel
        {
            // The as cast returns null instead of throwing when the data context is unset or is
            // some other type.
            get { return DataContext as ICheckboxTreeItemViewModel; }
            set { DataContext = value; }
        }
    }
}
