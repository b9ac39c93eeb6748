/*
 * Converts images between GDI+ Bitmap objects and WPF bitmap types, renders a Canvas into a PNG
 * encoder, and recolors pixels. Each method builds a new image instead of modifying its input,
 * though the canvas does receive a layout pass. Conversions to WPF go either through an encoded
 * memory stream or through a GDI bitmap handle that is freed afterwards with DeleteObject.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using System.IO;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    public static class ImageTool
    {
        public static BitmapImage BitmapToBitmapImage(this Bitmap bitmap, ImageFormat format)
        {
            if (bitmap == null)
            {
                return null;
            }

            // The stream stays open because it is handed to the BitmapImage as its source. Its
            // encoding is chosen by format, for example ImageFormat.Png.
            MemoryStream memory = new MemoryStream();
            bitmap.Save(memory, format);

            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = memory;
            bitmapImage.EndInit();
            return bitmapImage;
        }

        /// <summary>
        /// Converts a bitmap object into a BitmapSource object.
        /// </summary>
        /// <param name="bitmap">Bitmap to convert into BitmapSource</param>
        /// <returns>Bitmap Source</returns>
        public static BitmapSource BitmapToBitmapSource(this Bitmap bitmap)
        {
            var source = IntPtr.Zero;
            try
            {
                // GetHbitmap creates a GDI handle that the garbage collector does not track. The
                // finally block frees it after CreateBitmapSourceFromHBitmap has copied the
                // pixels, and also when that call throws.
                source = bitmap.GetHbitmap();
                return Imaging.CreateBitmapSourceFromHBitmap(
                    source,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(source);
            }
        }
        /// <summary>
        /// Converts a BitmapSource to a Bitmap.
        /// </summary>
        /// <param name="source">Source to convert into Bitmap</param>
        /// <returns>Bitmap</returns>
        public static Bitmap BitmapSourceToBitmap(BitmapSource source)
        {
            // Converting to Pbgra32 first makes the WPF pixel bytes match the premultiplied
            // Format32bppPArgb layout of the target, so a raw copy needs no per-pixel conversion.
            source = new FormatConvertedBitmap(source, PixelFormats.Pbgra32, null, 0);
            Bitmap bmp = new Bitmap(source.PixelWidth, source.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, bmp.Size),
                ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            try
            {
                // Int32Rect.Empty copies the whole image. The buffer size is rows times the locked
                // stride, for example 10 rows with a stride of 400 give 4000 bytes.
                source.CopyPixels(Int32Rect.Empty, data.Scan0, data.Height * data.Stride, data.Stride);
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return bmp;
        }

        /// <summary>
        /// Convert a canvas object into a PNG bitmap encoder.
        /// </summary>
        /// <param name="canvas">Canvas to render</param>
        /// <returns>PNG encoder holding the rendered canvas</returns>
        public static PngBitmapEncoder CanvasToBitmapEncoder(this Canvas canvas)
        {
            // Measure and Arrange give the canvas a layout at its own Width and Height, so it can
            // render even when it is not on screen. Both values must therefore be set explicitly.
            System.Windows.Size size = new System.Windows.Size(canvas.Width, canvas.Height);
            canvas.Measure(size);
            canvas.Arrange(new System.Windows.Rect(size));
            // At 96 DPI, one device-independent unit maps to one pixel. The cast truncates, so a
            // width of 100.7 yields 100 pixels.
            RenderTargetBitmap rtb = new RenderTargetBitmap((int)canvas.Width, (int)canvas.Height, 96d, 96d, PixelFormats.Pbgra32);
            rtb.Render(canvas);

            return new PngBitmapEncoder() { Frames = { BitmapFrame.Create(rtb) } };
        }

        public static BitmapSource ReplaceBitmapColor(this BitmapSource bitmap, System.Windows.Media.Color originalColor, System.Windows.Media.Color newColor)
        {
            // Cloning and converting to Bgra32 gives four bytes per pixel in blue, green, red,
            // alpha order, which the offsets below rely on.
            WriteableBitmap writeableBp = new WriteableBitmap(new FormatConvertedBitmap(bitmap.Clone(), PixelFormats.Bgra32, null, 0));

            int size = writeableBp.PixelHeight * writeableBp.PixelWidth;

            writeableBp.Lock();
            unsafe
            {
                for (int i = 0; i < size; i++)
                {
                    // Offsets 2, 1 and 0 from the start of a pixel hold red, green and blue. Alpha
                    // at offset 3 is never read or written, so matching ignores transparency.
                    byte r = *(byte*)(writeableBp.BackBuffer + (i * 4) + 2);
                    byte g = *(byte*)(writeableBp.BackBuffer + (i * 4) + 1);
                    byte b = *(byte*)(writeableBp.BackBuffer + (i * 4));

                    // Only an exact RGB match is replaced. For example, when replacing red
                    // (255,0,0), a pixel with bytes 0,0,255 changes, but one with red 254 is left
                    // alone.
                    if (r == originalColor.R && g == originalColor.G && b == originalColor.B)
                    {
                        r = newColor.R;
                        g = newColor.G;
                        b = newColor.B;
                    }

                    *(byte*)(writeableBp.BackBuffer + (i * 4) + 2) = r;
                    *(byte*)(writeableBp.BackBuffer + (i * 4) + 1) = g;
                    *(byte*)(writeableBp.BackBuffer + (i * 4)) = b;
                }
            }
            // Marking the whole area dirty before Unlock makes WPF pick up the changed back
            // buffer.
            writeableBp.AddDirtyRect(new Int32Rect(0, 0, writeableBp.PixelWidth, writeableBp.PixelHeight));
            writeableBp.Unlock();

            return writeableBp;
        }

        #region Win32 Methods

        /// <summary>
        /// Frees the GDI handle returned by Bitmap.GetHbitmap, which would otherwise stay
        /// allocated.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion Win32 Methods
    }
}
