/*
 * Puts a bitmap into the PurchasableIconTool XAML control, renders that control and returns the
 * result as a new System.Drawing bitmap.
 */
using System.Drawing;
using System.IO;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools
{
    public partial class PurchasableIconTool
    {
        private PurchasableIconTool(Bitmap icon)
        {
            this.InitializeComponent();
            this.originalImage.Source = WPF.Foundation.Tools.ImageTool.BitmapToBitmapSource(icon);
        }

        public static Bitmap CreatePurchasableToolbarButtonBitmap(Bitmap bitmap)
        {
            var encoder = WPF.Foundation.Tools.ImageTool.CanvasToBitmapEncoder(new PurchasableIconTool(bitmap));
            var stream = new MemoryStream();
            encoder.Save(stream);
            // Saving leaves the stream at its end, so it is rewound before Bitmap reads it; the
            // stream is not disposed here and stays open while the bitmap exists.
            stream.Position = 0;
            return new Bitmap(stream);
        }
    }
}
