using System.Windows;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Converts points between the coordinates of elements.
    /// </summary>
    public static class ScreenPointHelper
    {
        /// <summary>
        /// The point given in the coordinates of one element, in the coordinates of another.
        /// </summary>
        public static Point GetRelativePoint(this Point point, UIElement fromElement, UIElement toElement)
        {
            // Both elements must share a visual tree, or TranslatePoint throws.
            return fromElement.TranslatePoint(point, toElement);
        }

        /// <summary>
        /// Tells whether a point in the coordinates of an element lies on it.
        /// </summary>
        public static bool IsPointOnElement(this Point point, FrameworkElement element)
        {
            // The edges count as on the element. For a 100 by 20 element, (100, 20) is on it and
            // (100.5, 0) is not.
            return point.X >= 0 && point.Y >= 0 && point.X <= element.ActualWidth && point.Y <= element.ActualHeight;
        }
    }
}
