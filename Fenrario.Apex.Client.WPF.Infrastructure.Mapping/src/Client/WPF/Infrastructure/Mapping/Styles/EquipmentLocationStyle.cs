/*
 * Draws equipment locations as a truck image tinted with the route's color, using the default
 * map-route setting set. The two truck bitmaps are converted once in the constructor and reused.
 * Each GetItemStyle call picks one by route state and passes it, with white and the route color,
 * to ReplaceBitmapColor. It returns a fresh StaticImageStyle without caching it on the item, so
 * every call redoes the color lookup.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Fenrario.Apex.Client.Common.Core.Models;

using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class EquipmentLocationStyle : DynamicItemStyle
    {
        private readonly BitmapSource _truckBitmapSource;
        private readonly BitmapSource _truckAndWorkerBitmapSource;
        private readonly MapRouteSettings _settings;

        public EquipmentLocationStyle()
        {
            _settings = ServiceLocator.Current.GetInstance<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.Default.ToString());
            _truckBitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.TruckImage);
            _truckAndWorkerBitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.TruckAndWorkerImage);
        }

        protected override WPF.Mapping.Styles.MapItemStyle GetItemStyle(WPF.Mapping.MapItems.MapItem mapItem)
        {
            var equipmentLocation = mapItem.SourceObject as EquipmentLocation;

            System.Windows.Media.Color routeColor;
            // The color comes either from the route itself or, in other ColorRoutesBy modes, from
            // the settings' color for the weekday of the route's start. In those other modes
            // StartTime must have a value, since Value is read directly.
            if (_settings.ColorRoutesBy == ColorRoutesBy.RouteColor)
            {
                routeColor = equipmentLocation.Route.Color.ToMediaColor();
            }
            else
            {
                routeColor = _settings.GetDayOfWeekColor(equipmentLocation.Route.StartTime.Value.DayOfWeek).ToMediaColor();
            }

            BitmapSource bitmapSource = _truckBitmapSource;
            // Routes that are in progress, completed, paused, outside control or cancel-pending
            // get the truck-and-worker image; every other state keeps the plain truck.
            if (equipmentLocation.Route.State == RouteState.InProgress ||
                equipmentLocation.Route.State == RouteState.Completed ||
                equipmentLocation.Route.State == RouteState.Paused ||
                equipmentLocation.Route.State == RouteState.OutsideControl ||
                equipmentLocation.Route.State == RouteState.CancelPending)
            {
                bitmapSource = _truckAndWorkerBitmapSource;
            }

            var newBitmapSource = bitmapSource.ReplaceBitmapColor(Colors.White, routeColor);

            return new StaticImageStyle
            {
                BitmapSource = newBitmapSource,
            };
        }
    }
}
