/*
 * Puts an alert flag on serviceable stops and serviceable stop templates. GetItemStyle asks the
 * item's alerts for the first flag to display and renders a FlagControl in that flag's color to a
 * PNG. It turns the PNG into a BitmapSource and returns it as an image style; items with nothing
 * to flag get null.
 */
using Fenrario.Apex.Client.Common.Core.Models;

using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    /// <summary>
    /// Defines the style for the serviceable-stop alert flag.
    /// </summary>
    public class ServiceableStopAlertStyle : DynamicItemStyle
    {
        /// <summary>
        /// Get the item style.
        /// </summary>
        /// <param name="mapItem">The map item to style.</param>
        /// <returns>The item style.</returns>
        protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
        {
            // At most one of these casts succeeds. If neither does, no alert is looked up and null
            // is returned.
            ServiceableStop serviceableStop = mapItem.SourceObject as ServiceableStop;
            ServiceableStopTemplate serviceableStopTemplate = mapItem.SourceObject as ServiceableStopTemplate;

            AlertFlagDisplay? firstAlert = null;
            if (serviceableStop != null)
            {
                // Stops pass priority, maximum urgency and time-window importance into the lookup;
                // templates use the overload without them.
                firstAlert = serviceableStop.Alerts.GetFirstAlertFlagDisplay(
                    serviceableStop.Priority, 
                    serviceableStop.MaxUrgency,
                    serviceableStop.ServiceLocationTimeWindowImportance);
            }
            else if(serviceableStopTemplate != null)
            {
                firstAlert = serviceableStopTemplate.Alerts.GetFirstAlertFlagDisplay();
            }

            if (firstAlert.HasValue)
            {
                var image = GetFlagImage(firstAlert.Value);
                 
                var imageStyle = new StaticImageStyle
                {
                    BitmapSource = image,
                };
                 
                // Adds the flag to an existing default cache only when that cache holds no image
                // style yet, so repeated calls add it once. An item with no cache gets nothing
                // stored, but still receives the returned style.
                if (mapItem.DefaultCachedStyles != null)
                {
                     if (false == mapItem.DefaultCachedStyles.Any(s => s is StaticImageStyle))
                     {
                          mapItem.DefaultCachedStyles.Add(imageStyle);
                     }
                }

                return imageStyle; 
            }
            
            return null;
        }

        private BitmapSource GetFlagImage(AlertFlagDisplay alert)
        {
            // The 42 passed to FlagControl goes in with the alert's color; the control's canvas is
            // encoded as PNG.
            PngBitmapEncoder pngBitMapEnc = new FlagControl(alert.Color, 42).CanvasToBitmapEncoder();
            var memStream = new MemoryStream();
            pngBitMapEnc.Save(memStream);
            // Save leaves the stream position at its end. Rewinding to 0 lets the Bitmap read the
            // PNG from its first byte.
            memStream.Position = 0;
            var img = new System.Drawing.Bitmap(memStream);

            return img.BitmapToBitmapSource();
        }
    }
}
