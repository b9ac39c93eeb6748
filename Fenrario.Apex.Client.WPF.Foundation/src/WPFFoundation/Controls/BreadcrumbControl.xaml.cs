using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for BreadcrumbControl.xaml
    /// </summary>
    public partial class BreadcrumbControl : UserControl
    {
        public BreadcrumbControl()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty RootItemTypeProperty = DependencyProperty.Register("RootItemType", typeof(Type), typeof(BreadcrumbControl));
        /// <summary>
        /// The type of object representing the root location in the breadcrumb. By default it is the entire breadcrumb node tree. Changing this value will make a node of the given type be the root of the breadcrumb navigator.
        /// </summary>
        public Type RootItemType
        {
            get { return (Type)GetValue(RootItemTypeProperty); }
            set { SetValue(RootItemTypeProperty, value); }
        }

        public static readonly DependencyProperty DisplayedNodeProperty = DependencyProperty.Register("DisplayedNode", typeof(IBreadcrumbNode), typeof(BreadcrumbControl),
                                                                                                       new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(DisplayedNodeChanged)));
        /// <summary>
        /// The IBreadcrumbNode that will be displayed as the last item in the breadcrumb.
        /// </summary>
        public IBreadcrumbNode DisplayedNode
        {
            get { return (IBreadcrumbNode)GetValue(DisplayedNodeProperty); }
            set { SetValue(DisplayedNodeProperty, value); }
        }

        public static readonly DependencyProperty DefaultCaptionProperty = DependencyProperty.Register("DefaultCaption", typeof(String), typeof(BreadcrumbControl));
        /// <summary>
        /// The caption to display in the breadcrumb bar when the DispayedNode is null.
        /// </summary>
        public String DefaultCaption
        {
            get { return (String)GetValue(DefaultCaptionProperty); }
            set { SetValue(DefaultCaptionProperty, value); }
        }

        public static readonly DependencyProperty MinBreadcrumbSizeProperty = DependencyProperty.Register("MinBreadcrumbSize", typeof(double), typeof(BreadcrumbControl),
                                                                                          new PropertyMetadata(40D));
        /// <summary>
        /// The minimum size in pixels each breadcrumb item should have.
        /// </summary>
        public double MinBreadcrumbSize
        {
            get { return (double)GetValue(MinBreadcrumbSizeProperty); }
            set { SetValue(MinBreadcrumbSizeProperty, value); }
        }

        /// <summary>
        /// The breadcrumb is rebuilt from scratch on every DisplayedNode change and ContentGrid
        /// resize. It walks from DisplayedNode up through its parents and stops after the first
        /// node whose ItemType is RootItemType or a subclass of it.
        /// </summary>
        public void RedrawBreadcrumb()
        {
            MainGrid.ColumnDefinitions.Clear();
            MainGrid.Children.Clear();

            if (DisplayedNode != null)
            {
                // This count must follow the same stop rule as the loop below, so that indexes run
                // from numBreadcrumbs - 1 down to 0.
                int numBreadcrumbs = GetTotalBreadcrumbs(DisplayedNode, 0);

                int index = numBreadcrumbs - 1;
                // This is room kept for the crumbs not yet sized. For example, 4 crumbs with
                // MinBreadcrumbSize 40 reserve 120 while the last crumb is sized.
                double spaceToReserve = (numBreadcrumbs - 1) * MinBreadcrumbSize;
                // ActualWidth is 0 before the first layout pass, so every crumb then gets
                // MinBreadcrumbSize.
                double leftoverSpace = ContentGrid.ActualWidth;
                IBreadcrumbNode node = DisplayedNode;
                // Need to store in this dict the ones that are longer before we attempt to initialize and add the actual items in a sorted manner
                Dictionary<int, Button> longDict = new Dictionary<int, Button>();
                while (node != null)
                {

                    // The zIndex is numBreadcrumbs - index, so crumbs further left draw above
                    // those to their right (index 0 gets the highest value).
                    Button btn = CreateBreadcrumbButton(node, index, numBreadcrumbs-index);
                    // Create one off instance for the measuring of the intrinsic item size. 
                    Button measurer = CreateBreadcrumbButton(node, index, numBreadcrumbs - index);

                    measurer.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                    // The width is rounded up to whole pixels, e.g. 57.3 becomes 58.
                    double measuredWidth = Math.Ceiling(measurer.DesiredSize.Width);
                    
                    if (leftoverSpace > 0.0)
                    {
                        // Example: width 300, 3 crumbs, minimum 40, reserve 80. The last crumb
                        // measures 100, fits and leaves 200. The middle crumb measures 180, which
                        // is not below 200 - 40, so it gets 160 and leftover drops to 0. The first
                        // crumb gets 40, for a total of 300.
                        if (measuredWidth < leftoverSpace - spaceToReserve)
                        {
                            btn.Tag = measuredWidth; // Don't really need to store it in the tag, but it's handy
                            leftoverSpace -= measuredWidth;
                        }
                        else if (leftoverSpace - spaceToReserve > MinBreadcrumbSize)
                        {
                            btn.Tag = leftoverSpace - spaceToReserve;
                            leftoverSpace = 0;
                        }
                        else
                        {
                            btn.Tag = MinBreadcrumbSize;
                            leftoverSpace = 0;
                        }
                    }
                    else
                    {
                        btn.Tag = MinBreadcrumbSize;
                    }


                    // Store it in a dictionary with its index as the key, we'll need to sort before we add these to the grid
                    longDict.Add(index, btn);
                    // This one's over, update how much space we'll need in the 'worst case'
                    spaceToReserve -= MinBreadcrumbSize;

                    index--;
                    // This mirrors GetTotalBreadcrumbs. A node with a null ItemType never stops
                    // the walk, and the stopping node is still included.
                    if (RootItemType != null && node.ItemType != null)
                    {
                        if (node.ItemType != RootItemType && !node.ItemType.IsSubclassOf(RootItemType))
                        {
                            node = node.ParentBreadcrumbNode;
                        }
                        else
                        {
                            node = null;
                        }

                    }
                    else
                    {
                        node = node.ParentBreadcrumbNode;
                    }
                }

                // Now initialize the column definitions and add the buttons in an orderly manner, left to right
                foreach (var index2 in longDict.Keys.OrderBy(i => i))
                {
                    Button btn = longDict[index2];
                    double width = (double)btn.Tag;
                    GridLength gridLength = new GridLength(width, GridUnitType.Pixel);
                    ColumnDefinition colDef = new ColumnDefinition { Width = gridLength };
                    MainGrid.ColumnDefinitions.Add(colDef);
                
                    MainGrid.Children.Add(btn);
                }
            }
            else
            {
                // Default, just put in the default label
                MainGrid.ColumnDefinitions.Add(new ColumnDefinition());
                MainGrid.Children.Add(new Label { Content = DefaultCaption });
            }
        }

        private static void DisplayedNodeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            (o as BreadcrumbControl).RedrawBreadcrumb();
        }

        private void ContentGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RedrawBreadcrumb();
        }

        /// <summary>
        /// Index 0 gets the LeftBreadcrumbItem style, all others get BreadcrumbItem. FindResource
        /// throws if either key cannot be found.
        /// </summary>
        private Button CreateBreadcrumbButton(IBreadcrumbNode node, int index, int zIndex)
        {
            Button btn = new Button { DataContext = node, Content=node.ToString()};
            btn.SetValue(Grid.ColumnProperty, index);
            btn.SetValue(Panel.ZIndexProperty, zIndex);
            // Apply the style for the breadcrumb items. 
            if (index == 0)
            {
                btn.Style = FindResource("LeftBreadcrumbItem") as Style;
            }
            else
            {
                btn.Style = FindResource("BreadcrumbItem") as Style;
            }

            return btn;
        }


        /// <summary>
        /// Recursively count how many breadcrumbs are to be displayed.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int GetTotalBreadcrumbs(IBreadcrumbNode node, int count)
        {
            if (node != null)
            {
                count++;
                if (RootItemType != null && node.ItemType != null )
                {
                    if (node.ItemType == RootItemType || node.ItemType.IsSubclassOf(RootItemType))
                    {
                        return count;
                    }
                    else
                    {
                        return GetTotalBreadcrumbs(node.ParentBreadcrumbNode, count);
                    }
                }
                else if ( node.ParentBreadcrumbNode != null)
                {
                    return GetTotalBreadcrumbs(node.ParentBreadcrumbNode, count);
                }
                else
                {
                    return count;
                }
            }
            else
            {
                return count;
            }
        }

        /// <summary>
        /// Clicking a crumb makes its node the displayed node. The two-way default binding pushes
        /// it to the source, and the change callback redraws.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            DisplayedNode = button.DataContext as IBreadcrumbNode;
        }
    }
}
