/*
 * Shows layover stops and layover stop templates as one of two images, chosen by whether the
 * layover is paid.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    /// <summary>
    /// Defines the style for the layover stop.
    /// </summary>
    public class LayoverStopStyle : DynamicItemStyle
    {
        /// <summary>
        /// Source objects of any other type count as unpaid and get the plain layover image. The
        /// chosen resource is converted to a BitmapSource on every call rather than stored.
        /// </summary>
        protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
        {
            bool isPaid = false;

            if (mapItem.SourceObject is Common.Core.Models.LayoverStop)
            {
                isPaid = (mapItem.SourceObject as Common.Core.Models.LayoverStop).Paid;
            }
            else if(mapItem.SourceObject is Common.Core.Models.LayoverStopTemplate)
            {
                isPaid = (mapItem.SourceObject as Common.Core.Models.LayoverStopTemplate).Paid;
            }

            if(isPaid)
            {
                return new StaticImageStyle
                {
                    BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.PaidLayoverImage)
                };
            }

            return new StaticImageStyle
            {
                BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.LayoverImage)
            };
        }
    }
}
