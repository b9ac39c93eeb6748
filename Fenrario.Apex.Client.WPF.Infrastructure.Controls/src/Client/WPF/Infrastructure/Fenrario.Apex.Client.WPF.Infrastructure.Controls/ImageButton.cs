/*
 * Button whose content is a horizontal row holding an image followed by a text label. The
 * ImageSource and Caption dependency properties feed those two child elements through static
 * change callbacks, so setting either one, in code or through a binding, updates what is shown.
 * The preset buttons in this namespace set both in their constructors.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class ImageButton : Button
    {
        /// <summary>
        /// Minimum button height in device-independent units, applied in the constructor.
        /// </summary>
        private const int _buttonMinHeight = 26;
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageButton), new UIPropertyMetadata(ImageSourcePropertyChanged));
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(ImageButton), new UIPropertyMetadata(CaptionPropertyChanged));

        /// <summary>
        /// The image keeps a 5-unit gap on its right before the caption label.
        /// </summary>
        private readonly Image _buttonImage = new Image { Margin = new Thickness(0, 0, 5, 0) };
        private readonly Label _buttonLabel = new Label { VerticalAlignment = VerticalAlignment.Center };
        private readonly Thickness _buttonMargin = new Thickness(3);

        public ImageButton()
        {
            var buttonContainer = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Stretch };
            _buttonImage.HorizontalAlignment = HorizontalAlignment.Left;
            buttonContainer.Children.Add(_buttonImage);
            buttonContainer.Children.Add(_buttonLabel);
            Content = buttonContainer;
            MinHeight = _buttonMinHeight;
            Margin = _buttonMargin;
            // Right-only padding keeps the caption off the button's right edge.
            Padding = new Thickness(0, 0, 2, 0);
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        private static void ImageSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var imageButton = d as ImageButton;
            var imageSource = e.NewValue as ImageSource;
            // The Image element takes the source's own height, so the row grows or shrinks with
            // the icon.
            imageButton._buttonImage.Height = imageSource.Height;
            imageButton._buttonImage.Source = imageSource;
        }

        private static void CaptionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var imageButton = d as ImageButton;
            // A value that is not a string becomes null through the as cast, which leaves the
            // label empty.
            imageButton._buttonLabel.Content = e.NewValue as string;
        }
    }
}
