namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data;

    /// <summary>
    /// The Fixed Width Entity Transfer Grid Header Control.
    /// </summary>
    internal class FixedWidthHeaderControl : EntityTransferGridHeaderControl
    {
        /// <summary>
        /// The dependency property for the line detail.
        /// </summary>
        internal static readonly DependencyProperty LineDetailProperty;

        /// <summary>
        /// The dependency property for the index size
        /// </summary>
        internal static readonly DependencyProperty IndexDisplaySizeProperty;

        /// <summary>
        /// The dependency property for the index brush
        /// </summary>
        internal static readonly DependencyProperty IndexBrushProperty;

        /// <summary>
        /// The dependency property for the Ruler size
        /// </summary>
        internal static readonly DependencyProperty RulerSizeProperty;

        /// <summary>
        /// The dependency property for the Ruler brush
        /// </summary>
        internal static readonly DependencyProperty RulerBrushProperty;

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedWidthHeaderControl"/> class.
        /// </summary>
        public FixedWidthHeaderControl()
        {
            // The dependency properties are registered without default metadata, so without these
            // assignments the sizes would read 0 and the brushes null. Both constructors set the
            // same defaults and should be kept in step.
            IndexDisplaySize = 8;
            RulerSize = 12;
            RulerBrush = Brushes.White;
            IndexBrush = Brushes.White;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedWidthHeaderControl"/> class.
        /// </summary>
        /// <param name="gridControl">The grid control.</param>
        internal FixedWidthHeaderControl(EntityTransferGridControl gridControl)
            : base(gridControl)
        {
            IndexDisplaySize = 8;
            RulerSize = 12;
            RulerBrush = Brushes.White;
            IndexBrush = Brushes.White;
        }

        /// <summary>
        /// Initializes static members of the <see cref="FixedWidthHeaderControl"/> class.
        /// </summary>
        static FixedWidthHeaderControl()
        {
            // Only LineDetail is registered with AffectsRender, so assigning a new detail re-runs
            // OnRender. Changing the sizes or brushes alone does not request a redraw.
            LineDetailProperty =
                DependencyProperty.Register(
                    "LineDetail",
                    typeof(LineDetail),
                    typeof(FixedWidthHeaderControl),
                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

            IndexDisplaySizeProperty = DependencyProperty.Register("IndexDisplaySize", typeof(double), typeof(FixedWidthHeaderControl));
            IndexBrushProperty = DependencyProperty.Register("IndexBrush", typeof(Brush), typeof(FixedWidthHeaderControl));
            RulerSizeProperty = DependencyProperty.Register("RulerSize", typeof(double), typeof(FixedWidthHeaderControl));
            RulerBrushProperty = DependencyProperty.Register("RulerBrush", typeof(Brush), typeof(FixedWidthHeaderControl));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(FixedWidthHeaderControl), new FrameworkPropertyMetadata(typeof(FixedWidthHeaderControl)));
        }

        /// <summary>
        /// Gets or sets the property for the line detail.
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
        /// Gets or sets the index display size.
        /// </summary>
        internal double IndexDisplaySize
        {
            get { return (double)GetValue(IndexDisplaySizeProperty); }
            set { SetValue(IndexDisplaySizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the index brush.
        /// </summary>
        internal Brush IndexBrush
        {
            get { return (Brush)GetValue(IndexBrushProperty); }
            set { SetValue(IndexBrushProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the ruler.
        /// </summary>
        internal double RulerSize
        {
            get { return (double)GetValue(RulerSizeProperty); }
            set { SetValue(RulerSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ruler brush.
        /// </summary>
        internal Brush RulerBrush
        {
            get { return (Brush)GetValue(RulerBrushProperty); }
            set { SetValue(RulerBrushProperty, value); }
        }

        /// <summary>
        /// Draws the ruler for the current line detail and sizes the control to fit it.
        /// </summary>
        /// <param name="drawingContext">The drawing context.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // The empty line's detail draws nothing and leaves Height and Width as they were.
            if (Line.Empty.LineDetail == LineDetail)
            {
                return;
            }

            if (LineDetail != null)
            {
                DrawRuler(drawingContext);
                // The height is a label band, the ruler and a second label-sized band: 8 + 12 + 8
                // = 28 with the constructor defaults.
                Height = IndexDisplaySize + RulerSize + IndexDisplaySize;
            }
        }

        /// <summary>
        /// Overridden on-loaded method.
        /// </summary>
        /// <param name="sender">Sender for the event.</param>
        /// <param name="e">RoutedEventArgs for the event.</param>
        protected override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);
            // The adorner layer can be null; the adorner is then still created and given the view
            // model, but it is never added and so never shown.
            AdornerLayer headerAdornerLayer = AdornerLayer.GetAdornerLayer(View.ScrollPresenter);

            HeaderAdorner = new FixedWidthHeaderAdorner(this, ContainerGridControl);
            if (ContainerGridControl.PropertyTransferTemplateViewModel != null)
            {
                HeaderAdorner.SelectedPropertyTransferTemplateViewModel = ContainerGridControl.PropertyTransferTemplateViewModel;
            }

            if (headerAdornerLayer != null)
            {
                HeaderAdorner.ClipToBounds = true;
                headerAdornerLayer.Add(HeaderAdorner);
            }
        }

        /// <summary>
        /// Draws the ruler.
        /// </summary>
        /// <param name="drawingContext">The drawing context.</param>
        private void DrawRuler(DrawingContext drawingContext)
        {
            double x;
            double index = 0;

            // For right-to-left text the drawing is mirrored around the formatted text width, and
            // x and index start from the far end and walk backwards.
            if (LineDetail.FormatParameters.FlowDirection == FlowDirection.RightToLeft)
            {
                drawingContext.PushTransform(new MatrixTransform(-1, 0, 0, 1, LineDetail.FormattedText.Width, 0));
                x = LineDetail.Width - LineDetail.StartOffset;
                index = LineDetail.Width - LineDetail.StartOffset + (LineDetail.WidthPerCharacter / 2);
            }
            else
            {
                x = LineDetail.StartOffset;
                // Labels start half a character before their tick. With StartOffset 4 and
                // WidthPerCharacter 7, the first tick is at x = 4 and its label at x = 0.5.
                index = LineDetail.StartOffset - (LineDetail.WidthPerCharacter / 2);
            }

            double y;
            int thickness = 1;
            double rulerBottom = IndexDisplaySize + RulerSize;
            for (var i = 0; i < LineDetail.Length; ++i)
            {
                // Every tenth column gets a thick tick over three quarters of the ruler plus its
                // zero-based column number. Every fifth gets a thick half-height tick and the rest
                // a thin half-height tick. With the defaults the long tick runs from y = 11 to 20
                // and the short ones from 14 to 20.
                if (i % 10 == 0)
                {
                    thickness = 2;
                    y = IndexDisplaySize + (RulerSize / 4);

                    // The label font size equals IndexDisplaySize, so the same value sets both the
                    // digit size and the band height above the ruler.
                    FormattedText text = new FormattedText(i.ToString(), System.Globalization.CultureInfo.CurrentUICulture, LineDetail.FormatParameters.FlowDirection, new Typeface(LineDetail.FormatParameters.Font.Source), IndexDisplaySize, IndexBrush);
                    drawingContext.DrawText(text, new Point(index, 0));
                }
                else
                {
                    thickness = i % 5 == 0 ? 2 : 1;
                    y = IndexDisplaySize + (RulerSize / 2);
                }

                drawingContext.DrawLine(new Pen(RulerBrush, thickness), new Point(x, y), new Point(x, rulerBottom));

                if (LineDetail.FormatParameters.FlowDirection == FlowDirection.RightToLeft)
                {
                    x -= LineDetail.WidthPerCharacter;
                    index -= LineDetail.WidthPerCharacter;
                }
                else
                {
                    x += LineDetail.WidthPerCharacter;
                    index += LineDetail.WidthPerCharacter;
                }
            }

            // In both directions the width comes out as StartOffset + Length * WidthPerCharacter,
            // e.g. 4 + 25 * 7 = 179. With Length 0 the loop is skipped and the width is just
            // StartOffset.
            if (LineDetail.FormatParameters.FlowDirection == FlowDirection.RightToLeft)
            {
                Width = LineDetail.Width - x;
            }
            else
            {
                Width = x;
            }
        }
    }
}
