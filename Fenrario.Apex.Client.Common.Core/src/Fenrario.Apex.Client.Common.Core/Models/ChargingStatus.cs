/*
 * Maps each ChargingStatus value to its localized caption from ProjectResources.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;

    using Fenrario.Apex.Client.Common.Core.Resources;

    public static class ChargingStatusExtensions
    {
        public static String ToLocalizedString(this ChargingStatus self)
        {
            switch (self)
            {
                case ChargingStatus.Unknown:
                    return ProjectResources.ChargingStatusUnknownCaption;
                case ChargingStatus.NotCharging:
                    return ProjectResources.ChargingStatusNotChargingCaption;
                case ChargingStatus.Charging:
                    return ProjectResources.ChargingStatusChargingCaption;
                case ChargingStatus.Full:
                    return ProjectResources.ChargingStatusFullCaption;
                // Any value outside the four named cases, such as an integer cast to the enum,
                // falls back to the Unknown caption.
                default:
                    return ProjectResources.ChargingStatusUnknownCaption;
            }
        }
    }
}
