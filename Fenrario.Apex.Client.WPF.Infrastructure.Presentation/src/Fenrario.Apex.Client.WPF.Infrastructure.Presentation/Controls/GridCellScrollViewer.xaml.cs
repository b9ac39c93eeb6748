/*
 * Hosts a horizontally scrolling element between optional leading and trailing elements, with left
 * and right scroll buttons. On every scroll change it shows the buttons only when the content
 * overflows by enough to need them, and it disables each button once the offset reaches that end
 * of the range. A click moves a fixed step, and a double-click jumps to that end.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  public partial class GridCellScrollViewer
  {
    public static readonly DependencyProperty ScrollContentProperty = DependencyProperty.Register(
      "ScrollContent",
      typeof(UIElement),
      typeof(GridCellScrollViewer),
      new UIPropertyMetadata());

    public static readonly DependencyProperty LeadingContentProperty = DependencyProperty.Register(
      "LeadingContent",
      typeof(UIElement),
      typeof(GridCellScrollViewer),
      new UIPropertyMetadata(null));

    public static readonly DependencyProperty TrailingContentProperty = DependencyProperty.Register(
      "TrailingContent",
      typeof(UIElement),
      typeof(GridCellScrollViewer),
      new UIPropertyMetadata(null));

    /// <summary>
    /// The distance, in device-independent units, that one button click moves the view.
    /// </summary>
    private const double _scrollInterval = 25d;
    /// <summary>
    /// Extra room added to the two buttons' widths when deciding whether scrolling is needed at
    /// all.
    /// </summary>
    private const double _buttonsMargin = 8d;

    public GridCellScrollViewer()
    {
      this.InitializeComponent();
    }

    public UIElement ScrollContent
    {
      get { return (UIElement) this.GetValue(ScrollContentProperty); }
      set { this.SetValue(ScrollContentProperty, value); }
    }

    public UIElement LeadingContent
    {
      get { return (UIElement) this.GetValue(LeadingContentProperty); }
      set { this.SetValue(LeadingContentProperty, value); }
    }

    public UIElement TrailingContent
    {
      get { return (UIElement) this.GetValue(TrailingContentProperty); }
      set { this.SetValue(TrailingContentProperty, value); }
    }

    private void ScrollView_ScrollChanged(object sender, ScrollChangedEventArgs e)
    {
      // With buttons 20 wide each, margin is 48, so an extent of 300 needs a viewport of at most
      // 252 to show the buttons.
      double margin = this.ScrollButtonLeft.ActualWidth + this.ScrollButtonRight.ActualWidth + _buttonsMargin;
      if (e.ViewportWidth > e.ExtentWidth - margin)
      {
        this.ScrollButtonLeft.Visibility = Visibility.Collapsed;
        this.ScrollButtonRight.Visibility = Visibility.Collapsed;
      }
      else
      {
        this.ScrollButtonLeft.Visibility = Visibility.Visible;
        this.ScrollButtonRight.Visibility = Visibility.Visible;
      }

      // Enabled states change only when the offset moved; a pure size change leaves them as they
      // were.
      if (e.HorizontalChange != 0)
      {
        if (e.HorizontalOffset == 0)
        {
          this.ScrollButtonLeft.IsEnabled = false;
        }
        else if (e.HorizontalChange != 0)
        {
          this.ScrollButtonLeft.IsEnabled = true;
        }

        // Exact equality with ScrollableWidth, so the right button disables only when the offset
        // lands precisely on the end.
        if (e.HorizontalOffset == this.ScrollView.ScrollableWidth)
        {
          this.ScrollButtonRight.IsEnabled = false;
        }
        else if (e.HorizontalChange != 0)
        {
          this.ScrollButtonRight.IsEnabled = true;
        }
      }
    }

    private void ScrollButtonLeft_Click(object sender, RoutedEventArgs e)
    {
      // From offset 100 this requests 75.
      this.ScrollView.ScrollToHorizontalOffset(this.ScrollView.HorizontalOffset - _scrollInterval);
    }

    private void ScrollButtonRight_Click(object sender, RoutedEventArgs e)
    {
      this.ScrollView.ScrollToHorizontalOffset(this.ScrollView.HorizontalOffset + _scrollInterval);
    }

    private void ScrollButtonLeft_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      this.ScrollView.ScrollToLeftEnd();
      // Marking it handled stops the double-click from routing further.
      e.Handled = true;
    }

    private void ScrollButtonRight_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
      this.ScrollView.ScrollToRightEnd();
      e.Handled = true;
    }
  }
}
