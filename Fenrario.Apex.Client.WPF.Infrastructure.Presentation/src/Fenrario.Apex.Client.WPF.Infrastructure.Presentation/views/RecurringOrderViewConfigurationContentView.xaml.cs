/*
 * Content panel for configuring recurring order views, hosted by
 * RecurringOrderViewConfigurationView. On load it fixes its size to what was rendered and then
 * follows the size of a UserControl parent. RefreshHeight sizes the columns, filter and sorting
 * rows according to which sections are shown and returns the resulting total height. Its list
 * views never keep a selection, and clicks on buttons inside list items do not scroll the list.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class RecurringOrderViewConfigurationContentView : IEntityViewConfigurationContentView
    {
        /// <summary>
        /// Minimum heights of the three optional sections. They serve both as star weights for the
        /// grid rows and as the amounts added to the total height.
        /// </summary>
        private readonly double _minFilterHeight = 210;
        private readonly double _minSortingHeight = 150;
        private readonly double _minColumnHeight = 250;

        public RecurringOrderViewConfigurationContentView()
        {
            InitializeComponent();
        }
        
        public System.Windows.Controls.UserControl ParentView { get; set; }

        private void EntityViewConfigurationContentView_Loaded(object sender, RoutedEventArgs e)
        {
            SetInitialFocus();

            // Pins the explicit size to the first rendered size. After this, the control resizes
            // only when Parent_SizeChanged or RefreshHeight sets it.
            Height = ActualHeight;
            Width = ActualWidth;

            // Size tracking only applies when the direct logical parent is a UserControl; for any
            // other parent the control keeps its pinned size.
            var userControl = this.Parent as System.Windows.Controls.UserControl;
            if (userControl != null)
            {
                userControl.SizeChanged += Parent_SizeChanged;
            }
        }

        void Parent_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.Height = e.NewSize.Height;
            this.Width = e.NewSize.Width;
        }

        /// <summary>
        /// Any selection is cleared as soon as it is made, so items in these lists never stay
        /// selected.
        /// </summary>
        private void ListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            (sender as System.Windows.Controls.ListView).SelectedItems.Clear();
        }

        /// <summary>
        /// Marking the request handled stops a list from scrolling an item into view when the focus
        /// or click target is a Button inside it.
        /// </summary>
        private void ListViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            if (e.TargetObject is System.Windows.Controls.Button)
                e.Handled = true;
        }

        /// <summary>
        /// Starts from a 100 base and adds each shown section's minimum. A shown section gets a
        /// star row weighted by that minimum; a hidden one gets an Auto row. Example: columns and
        /// sorting on, filtering off gives 100 + 250 + 150 = 500, split 250:150 between the two
        /// star rows. All on gives 710, and all off gives 100.
        /// </summary>
        public double RefreshHeight(bool filtering, bool columns, bool sorting)
        {
            var height = 100.0;
            if (columns)
            {
                ColumnsRow.Height = new GridLength(_minColumnHeight, GridUnitType.Star);
                height += _minColumnHeight;
            }
            else
                ColumnsRow.Height = GridLength.Auto;

            if (filtering)
            {
                FilterRow.Height = new GridLength(_minFilterHeight, GridUnitType.Star);
                height += _minFilterHeight;
            }
            else
                FilterRow.Height = GridLength.Auto;

            if (sorting)
            {
                SortingRow.Height = new GridLength(_minSortingHeight, GridUnitType.Star);
                height += _minSortingHeight;
            }
            else
                SortingRow.Height = GridLength.Auto;

            // The computed height is also applied to this control, and it replaces whatever size
            // Parent_SizeChanged last set.
            this.Height = height;
            return height;
        }
        
        #region IEntityViewConfigurationContentView Members

        /// <summary>
        /// The explicit interface members forward to the inherited WPF properties, so callers
        /// holding the interface read and write the real element values.
        /// </summary>
        double IEntityViewConfigurationContentView.MinHeight
        {
            get { return MinHeight; }
            set { MinHeight = value; }
        }

        double IEntityViewConfigurationContentView.MinWidth
        {
            get { return MinWidth; }
            set { MinWidth = value; }
        }

        object IEntityViewConfigurationContentView.DataContext
        {
            get { return DataContext; }
            set { DataContext = value; }
        }

        #endregion
    }
}
