/*
 * Lays out up to three grid rows, for columns, filtering and sorting, and sizes the view from
 * which of them are enabled; after loading, it tracks the size of a UserControl parent.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityViewConfigurationContentView.xaml
    /// </summary>
    public partial class EntityViewConfigurationContentView : BaseDialogView, IEntityViewConfigurationContentView
    {
        private readonly double _minFilterHeight = 210;
        private readonly double _minSortingHeight = 150;
        private readonly double _minColumnHeight = 250;

        public EntityViewConfigurationContentView()
        {
            InitializeComponent();
        }

        public UserControl ParentView { set; get; }

        /// <summary>
        /// Copies the measured size into Height and Width so the view keeps its laid-out size, then
        /// resizes with the parent whenever the parent is a UserControl.
        /// </summary>
        private void EntityViewConfigurationContentView_Loaded(object sender, RoutedEventArgs e)
        {
            SetInitialFocus();
            Height = ActualHeight;
            Width = ActualWidth;
            if (Parent is UserControl)
                (Parent as UserControl).SizeChanged += Parent_SizeChanged;
        }

        private void Parent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Height = e.NewSize.Height;
            Width = e.NewSize.Width;
        }

        /// <summary>
        /// Clearing the selection on every change keeps list rows from staying selected.
        /// </summary>
        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (sender as ListView).SelectedItems.Clear();
        }

        /// <summary>
        /// Handling requests raised by a Button stops a click inside a row from scrolling the list.
        /// </summary>
        private void ListViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            if (e.TargetObject is Button) e.Handled = true;
        }

        /// <summary>
        /// These forward to the inherited element properties.
        /// </summary>
        double IEntityViewConfigurationContentView.MinHeight { get => MinHeight; set => MinHeight = value; }
        double IEntityViewConfigurationContentView.MinWidth { get => MinWidth; set => MinWidth = value; }
        object IEntityViewConfigurationContentView.DataContext { get => DataContext; set => DataContext = value; }

        /// <summary>
        /// Enabled rows get star heights weighted 250:210:150, and disabled rows shrink to their
        /// content. The height is the 150 base plus the minimum of each enabled row, so all three
        /// rows give 760 and columns alone give 400.
        /// </summary>
        public double RefreshHeight(bool filtering, bool columns, bool sorting)
        {
            var desiredHeight = 150d;
            if (columns)
            {
                ColumnsRow.Height = new GridLength(_minColumnHeight, GridUnitType.Star);
                desiredHeight += _minColumnHeight;
            }
            else
                ColumnsRow.Height = GridLength.Auto;

            if (filtering)
            {
                FilterRow.Height = new GridLength(_minFilterHeight, GridUnitType.Star);
                desiredHeight += _minFilterHeight;
            }
            else
                FilterRow.Height = GridLength.Auto;

            if (sorting)
            {
                SortingRow.Height = new GridLength(_minSortingHeight, GridUnitType.Star);
                desiredHeight += _minSortingHeight;
            }
            else
                SortingRow.Height = GridLength.Auto;
            Height = desiredHeight;
            return desiredHeight;
        }
    }
}
