/*
 * A canvas that draws a flag shape. Its fill and outline use a brush converted from a model color,
 * and its height can optionally be fixed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for FlagControl.xaml
    /// </summary>
    public partial class FlagControl : Canvas
    {
        #region Members ---------------------------------------------------------------------------

        /// <summary>
        /// Each control creates its own converter, which turns the model color into a brush.
        /// </summary>
        private IValueConverter _colorBrushConverter = new ModelColorToSolidColorBrushConverter();

        #endregion

        #region Constructors ---------------------------------------------------------------------
        public FlagControl()
        {
            InitializeComponent();
        }

        public FlagControl(Common.Core.Models.Color color, double? overrideHeight = null)
        {
            InitializeComponent();
            // The converter is called with no target type, parameter or culture. Any result other
            // than a SolidColorBrush gives a null brush.
            var brush = _colorBrushConverter.Convert(color, null, null, null) as SolidColorBrush;

            this.FlagPath.Fill = brush;
            this.FlagPath.Stroke = brush;

            // Without an override, the height comes from the markup or from layout.
            if (overrideHeight.HasValue)
            {
                this.Height = overrideHeight.Value;
            }
        } //End ctor.

        #endregion

    } //End class.
} //End namespace.
