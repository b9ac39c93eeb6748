namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data;

    /// <summary>
    /// The Fixed-width Text control.
    /// </summary>
    public class FixedWidthTextControl : Control
    {
        /// <summary>
        /// The static dependency property for line details.
        /// </summary>
        internal static readonly DependencyProperty LineDetailProperty;

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedWidthTextControl"/> class.
        /// </summary>
        public FixedWidthTextControl()
        {
            // Courier New is monospaced, so every character has the same advance.
            FontFamily = new FontFamily("Courier New");
        }

        /// <summary>
        /// Initializes static members of the <see cref="FixedWidthTextControl"/> class.
        /// </summary>
        static FixedWidthTextControl()
        {
            // AffectsRender makes every new LineDetail value trigger OnRender.
            LineDetailProperty =
                DependencyProperty.Register(
                    "LineDetail",
                    typeof(LineDetail),
                    typeof(FixedWidthTextControl),
                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

            // This points the control at the default style keyed by its own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FixedWidthTextControl), new FrameworkPropertyMetadata(typeof(FixedWidthTextControl)));
        }

        /// <summary>
        /// Gets or sets the line detail.
        /// </summary>
        internal LineDetail LineDetail
        {
            get
            {
                return GetValue(LineDetailProperty) as LineDetail;
            }

            set
            {
                SetValue(LineDetailProperty, value);
            }
        }

        /// <summary>
        /// Draws into the <see cref="T:System.Windows.Media.DrawingContext"/> in response to an explicit call to System.Windows.UIElement.InvalidateVisual.
        /// </summary>
        /// <param name="drawingContext">The <see cref="T:System.Windows.Media.DrawingContext"/> that is to be used to draw.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // Without a LineDetail nothing is drawn.
            if (LineDetail != null)
            {
                double x;

                if (LineDetail.FormatParameters.FlowDirection == FlowDirection.RightToLeft)
                {
                    // The matrix maps x to FormattedText.Width - x, mirroring the line. The origin
                    // below, Width - StartOffset, therefore lands at StartOffset.
                    drawingContext.PushTransform(new MatrixTransform(-1, 0, 0, 1, LineDetail.FormattedText.Width, 0));
                    x = LineDetail.FormattedText.Width - LineDetail.StartOffset;
                }
                else
                {
                    x = LineDetail.StartOffset;
                }

                drawingContext.DrawText(LineDetail.FormattedText, new Point(x, 0));

                if (LineDetail.FormatParameters.FlowDirection == FlowDirection.RightToLeft)
                {
                    // Pop pairs with the PushTransform above and runs only when that transform was
                    // pushed.
                    drawingContext.Pop();
                }
            }
        }
    }
}
