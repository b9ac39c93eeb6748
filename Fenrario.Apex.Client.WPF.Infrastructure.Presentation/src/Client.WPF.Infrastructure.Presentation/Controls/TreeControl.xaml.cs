using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for TreeControl.xaml
    /// </summary>
    public partial class TreeControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeControl"/> class.
        /// </summary>
        public TreeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model for the tree.
        /// </summary>
        public TreeViewModel ViewModel
        {
            // Null when the DataContext is not a TreeViewModel.
            get { return DataContext as TreeViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// OnSelectedItemChanged handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var newSelectedItemViewModel = (Interfaces.ITreeItemViewModel)e.NewValue;

            // Null when the selection is cleared, so nothing needs updating.
            if (newSelectedItemViewModel == null)
            {
                return;
            }

            //// If node is enabled
            if (newSelectedItemViewModel.IsEnabled)
            {
                ViewModel.SelectedItem = (Interfaces.ITreeItemViewModel)e.NewValue;
            }
            else
            {
                // A disabled node cannot become the selection. The previous item is re-selected by
                // its own key and SelectedItem is left unchanged. With no previous item, nothing
                // is reverted.
                var previousSelectedItem = ViewModel.SelectedItem;
                previousSelectedItem?.SelectItemByKey(previousSelectedItem.Key);
            }
        }

        /// <summary>
        /// EventSetter_OnHandler handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void EventSetter_OnHandler(object sender, RoutedEventArgs e)
        {
            (sender as TreeViewItem).IsExpanded = false;
            // Marking it handled stops the routed event from reaching ancestor items, which would
            // otherwise collapse too.
            e.Handled = true;
        }
    }
}
