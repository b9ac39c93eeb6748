/*
 * Converts images between GDI+ Bitmap, WPF BitmapSource and the map library's GeoImage. Each
 * method builds a new image: one through an encoded memory stream, one through a locked pixel
 * buffer, and one through a GDI bitmap handle that is released here.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

using ThinkGeo.MapSuite.Core;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    /// <summary>
    /// Utility methods to convert between <see cref="Bitmap"/> and <see cref="BitmapSource"/>.
    /// </summary>
    internal static class ImageExtensions
    {
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool DeleteObject(IntPtr hObject);
                
        /// <summary>
        /// Convert a Bitmap to a <see cref="GeoImage"/>.
        /// </summary>
        /// <param name="bitmap">The bitmap to convert</param>
        /// <param name="imageFormat">The image format of the Bitmap.</param>
        public static GeoImage ToGeoImage(this Bitmap bitmap, ImageFormat imageFormat)
        {
            // The bitmap is encoded into a new memory stream, and that stream is passed to
            // GeoImage without being disposed.
            var stream = new MemoryStream();
            bitmap.Save(stream, imageFormat);
            return new GeoImage(stream);
        }

        public static Bitmap ToBitmap(this BitmapSource bitmapSource)
        {
            var bitmap = new System.Drawing.Bitmap(bitmapSource.PixelWidth, bitmapSource.PixelHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            var bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // Int32Rect.Empty copies the whole source, and the buffer size is rows times stride of
            // the locked bitmap. The source pixels are written straight into its 32-bit
            // premultiplied ARGB layout.
            bitmapSource.CopyPixels(Int32Rect.Empty, bitmapData.Scan0, bitmapData.Height * bitmapData.Stride, bitmapData.Stride);
            bitmap.UnlockBits(bitmapData);
            return bitmap;
            
        }

        public static BitmapSource ToBitmapSource(this Bitmap bitmap)
        {
            // GetHbitmap allocates an unmanaged GDI object that must be freed with DeleteObject;
            // the finally block frees it even when creating the BitmapSource throws.
            var hBitmap = bitmap.GetHbitmap();
            BitmapSource retVal;

            try
            {
                retVal = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }

            return retVal;
        }

    }
}
