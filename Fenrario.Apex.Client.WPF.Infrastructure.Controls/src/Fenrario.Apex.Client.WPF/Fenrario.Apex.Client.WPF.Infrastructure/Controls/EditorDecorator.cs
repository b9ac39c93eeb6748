using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Decorator for use with sliding side panels
    /// </summary>
    public class EditorDecorator : Border
    {
        /// <summary>
        /// Inner host that Content forwards to.
        /// </summary>
        ContentControl _contentControl;

        /// <summary>
        /// Constructor
        /// </summary>
        public EditorDecorator()
		{
            // initial properties
            ClipToBounds = true;
            // The outer border draws no line; its 3-unit padding insets the framed inner border.
            this.BorderThickness = new Thickness(0.0);
            this.Padding = new Thickness(3);

            // Starts at zero offset until SetTranslateTransformX moves it.
            this.RenderTransform = new TranslateTransform();

            // Also assigns _contentControl, which Content reads and writes, so it must run before
            // Content is used.
            Child = GetDecoratorWithContentControl();
		}

        /// <summary>
        /// Sets the new x translation
        /// </summary>
        /// <param name="x">new x translation</param>
        public void SetTranslateTransformX(double x)
        {
            // Each call installs a fresh transform, so x is an absolute offset, not added to the
            // previous one.
            var trans = new TranslateTransform();

            trans.SetValue(TranslateTransform.XProperty, x);
            RenderTransform = trans;
        }

        /// <summary>
        /// Content for the editor
        /// </summary>
        public object Content
        {
            get { return _contentControl.Content; }
            set { _contentControl.Content = value; }
        }

        /// <summary>
        /// Decorator wrapper around a content control
        /// this is the direct content of the animated panel
        /// </summary>
        /// <returns>decorator</returns>
        private Border GetDecoratorWithContentControl()
        {
            _contentControl = new ContentControl();

            var converter = new BrushConverter();
            var brush = converter.ConvertFrom("#FF707070") as Brush;

            return new Border()
            {
                BorderBrush = brush,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(5),
                CornerRadius = new CornerRadius(3,3,3,3),
                Background = Brushes.White,
                Child = _contentControl
            };
        }
    }
}
