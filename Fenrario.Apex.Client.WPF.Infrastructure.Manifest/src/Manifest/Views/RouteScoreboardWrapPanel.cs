/*
 * A WrapPanel that, after the base measure, sets its own MinWidth either to the full available
 * width when StretchChildrenHorizontally is true or to the widest child's desired width, then
 * derives NumColumns from the measured width.
 */
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class RouteScoreboardWrapPanel : WrapPanel
    {
        public static readonly DependencyProperty StretchChildrenHorizontallyProperty = DependencyProperty.Register("StretchChildrenHorizontally", typeof(bool), typeof(RouteScoreboardWrapPanel), new UIPropertyMetadata(false));

        public int NumColumns { get; set; }

        public bool StretchChildrenHorizontally
        {
            get { return (bool)GetValue(StretchChildrenHorizontallyProperty); }
            set { SetValue(StretchChildrenHorizontallyProperty, value); }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            Size result = base.MeasureOverride(availableSize);

            if (StretchChildrenHorizontally)
            {
                MinWidth = availableSize.Width;
                Width = availableSize.Width;
            }
            else
            {
                double maxWidth = 0.0;
                // With no children, MinWidth keeps whatever value it already had.
                if (Children.Count > 0)
                {
                    foreach (UIElement element in Children)
                    {
                        if (element.DesiredSize.Width > maxWidth)
                            maxWidth = element.DesiredSize.Width;
                    }
                    MinWidth = maxWidth;
                }
            }

            // Example: measured width 600 and MinWidth 150 give 4 columns; the int cast truncates,
            // so 640 / 150 also gives 4.
            NumColumns = (int)(result.Width / MinWidth);

            return result;
        }
    }
}
