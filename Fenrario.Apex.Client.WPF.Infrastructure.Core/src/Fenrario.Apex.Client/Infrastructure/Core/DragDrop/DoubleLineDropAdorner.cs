/*
 * Draws drag-and-drop feedback over a UI element in its adorner layer. DoubleLineDropAdorner draws
 * two thin lines around the adorned element's top or bottom edge, and BoxDropAdorner covers the
 * whole element with a tinted, bordered rectangle. Both size their drawing from the element's
 * current RenderSize on each render, and both turn off hit testing.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
    /// <summary>
    /// Drag indicate for double lines in Top or Bottom edge.
    /// </summary>
    internal class DoubleLineDropAdorner : Adorner
    {
        #region Member Variables

        /// <summary>
        /// Set once in the constructor; only Top and Bottom draw anything, so any other
        /// DropPosition renders nothing.
        /// </summary>
        DropPosition _dragIndicatorPosition;

        #endregion // Member Variables

        #region Constructors

        public DoubleLineDropAdorner(UIElement adornedElement, DropPosition position)
            : base(adornedElement)
        {
            _dragIndicatorPosition = position;

            // With hit testing off, mouse and drag events pass through the adorner to the element
            // beneath instead of stopping at the overlay.
            this.IsHitTestVisible = false;
        }
        #endregion // Constructors

        #region Overrides

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The rectangle starts at the origin in the element's own coordinates; for a
            // RenderSize of 200x30, TopLeft is (0,0) and BottomRight is (200,30).
            Rect adornedElementRect = new Rect(this.AdornedElement.RenderSize);
            Pen penForLines = new Pen(new SolidColorBrush(Colors.RoyalBlue), 1);
            if (_dragIndicatorPosition == DropPosition.Top)
            {
                // The two lines sit 2 units below and 2 units above the top edge, so they straddle
                // it; in the 200x30 example they run from x 0 to 200 at y 2 and y -2.
                drawingContext.DrawLine(penForLines, new Point(adornedElementRect.TopLeft.X, adornedElementRect.TopLeft.Y + 2), new Point(adornedElementRect.TopRight.X, adornedElementRect.TopRight.Y + 2));
                drawingContext.DrawLine(penForLines, new Point(adornedElementRect.TopLeft.X, adornedElementRect.TopLeft.Y - 2), new Point(adornedElementRect.TopRight.X, adornedElementRect.TopRight.Y - 2));
            }
            else if (_dragIndicatorPosition == DropPosition.Bottom)
            {
                // For the bottom edge the same offsets give lines at y 32 and y 28 in the 200x30
                // example.
                drawingContext.DrawLine(penForLines, new Point(adornedElementRect.BottomLeft.X, adornedElementRect.BottomLeft.Y + 2), new Point(adornedElementRect.BottomRight.X, adornedElementRect.BottomRight.Y + 2));
                drawingContext.DrawLine(penForLines, new Point(adornedElementRect.BottomLeft.X, adornedElementRect.BottomLeft.Y - 2), new Point(adornedElementRect.BottomRight.X, adornedElementRect.BottomRight.Y - 2));

            }

        }
        #endregion // Overrides
    }

    /// <summary>
    /// Drag indicate box
    /// </summary>
    internal class BoxDropAdorner : Adorner
    {
        #region Constructors

        public BoxDropAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            this.IsHitTestVisible = false;
        }
        #endregion // Constructors

        #region Overrides

        protected override void OnRender(DrawingContext drawingContext)
        {
            Rect adornedElementRect = new Rect(this.AdornedElement.RenderSize);
            SolidColorBrush penForBorder = new SolidColorBrush(Colors.RoyalBlue);
            SolidColorBrush background = new SolidColorBrush(Colors.RoyalBlue);
            // Only the fill brush gets the 0.25 opacity, so the 2-unit border stays solid while
            // the inside is lightly tinted.
            background.Opacity = 0.25;
            Pen pen = new Pen(penForBorder, 2);
            drawingContext.DrawRectangle(background, pen, adornedElementRect);

        }
        #endregion // Overrides
    }
}
