/*
 * Header strip for Excel/CSV grids. It paints HeaderText at its top-left corner using the Font
 * name, FontSize and Brush, then sets its Height to the height of the text. When loaded, it
 * creates an ExcelCSVHeaderAdorner, hands it the grid's property-transfer template if one exists,
 * and adds the adorner to the adorner layer of the view's scroll presenter.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
	internal class ExcelCSVHeaderControl : EntityTransferGridHeaderControl
	{
		#region Fields

		internal static readonly DependencyProperty HeaderTextProperty =
			DependencyProperty.Register("HeaderText", typeof (string), typeof (ExcelCSVHeaderControl));

		internal static readonly DependencyProperty FontProperty =
			DependencyProperty.Register("Font", typeof (string), typeof (ExcelCSVHeaderControl));

        internal static readonly DependencyProperty BrushProperty =
            DependencyProperty.Register("Brush", typeof(Brush), typeof(ExcelCSVHeaderControl));
        #endregion Fields

        #region Constructors

        public ExcelCSVHeaderControl()
        {
            FontFamily = new FontFamily("Arial");
            Brush = Brushes.Black;
        }
        /// <summary>
        /// Both constructors set the same defaults; this one also passes the owning grid to the
        /// base class.
        /// </summary>
        internal ExcelCSVHeaderControl(EntityTransferGridControl gridControl) : base(gridControl)
		{
            FontFamily = new FontFamily("Arial");
            Brush = Brushes.Black;
        }

        static ExcelCSVHeaderControl()
		{
			// Makes WPF look up a default style keyed by this type instead of the base type's.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ExcelCSVHeaderControl),
				new FrameworkPropertyMetadata(typeof(ExcelCSVHeaderControl)));
		}
		#endregion Constructors

		#region Properties
		
		internal string HeaderText
		{
			get { return (string) GetValue(HeaderTextProperty); }
			set { SetValue(HeaderTextProperty, value); }
		}
		
		internal string Font
		{
			get { return (string) GetValue(FontProperty); }
			set { SetValue(FontProperty, value); }
        }

        internal Brush Brush
        {
            get { return (Brush)GetValue(BrushProperty); }
            set { SetValue(BrushProperty, value); }
        }

        #endregion Properties

        #region Protected Methods

        protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);

			// The typeface is built from the Font name string, and text always flows left to right
			// here.
			var formattedText = new FormattedText(HeaderText, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
				new Typeface(Font), FontSize, Brush);

			drawingContext.DrawText(formattedText, new Point(0, 0));
			// Sizing Height to the rendered text lets the header grow or shrink with the font
			// size.
			Height = formattedText.Height;
		}

		protected override void OnLoaded(object sender, RoutedEventArgs e)
		{
			base.OnLoaded(sender, e);
			var adornerLayer = AdornerLayer.GetAdornerLayer(View.ScrollPresenter);

			// The adorner is created even when no adorner layer is found, but it is added only
			// when one exists.
			HeaderAdorner = new ExcelCSVHeaderAdorner(this, ContainerGridControl);
			if (ContainerGridControl.PropertyTransferTemplateViewModel != null)
			{
				HeaderAdorner.SelectedPropertyTransferTemplateViewModel = ContainerGridControl.PropertyTransferTemplateViewModel;
			}
			if (adornerLayer != null)
			{
				// Clipping keeps the highlighter rectangles inside the adorner's bounds.
				HeaderAdorner.ClipToBounds = true;
				adornerLayer.Add(HeaderAdorner);
			}
		}

		#endregion Protected Methods
	}
}
