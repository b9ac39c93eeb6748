/*
 * Gives two travel-model types typed enum views over enum values stored as strings. Setters write
 * the enum name, and getters parse it back. The other partial classes here add nothing.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Apex.Client.Common.Core.Models;

    public partial class MapDataInfo
    {
    }

    public partial class NetworkArcEndpointID
    {
        public NetworkArcEndpointType ArcEndpointType
        {
            get
            {
                NetworkArcEndpointType result;
                // If EndpointType is null or not a valid name, TryParse fails and the result falls
                // back to the enum's default zero value, so no exception is thrown.
                System.Enum.TryParse<NetworkArcEndpointType>(this.EndpointType, out result);
                return result;
            }
            set
            {
                this.EndpointType = value.ToString();
            }
        }
    }

    public partial class NetworkInstanceID
    {
    }

    public partial class NetworkSpeedModifier
    {
        public SpeedModifierType Modifier
        {
            get
            {
                SpeedModifierType result;
                // Parsing is case-sensitive, so a stored name that differs only in case also
                // yields the default value.
                System.Enum.TryParse<SpeedModifierType>(this.Modifier_Type, out result);
                return result;
            }
            set
            {
                this.Modifier_Type = value.ToString();
            }
        }

    }

    public partial class PointPath
    {
    }

    public partial class Polygon
    {
    }

    public partial class NetworkArcWeeklyTravelSpeed
    {
    }

    public partial class TravelCost
    {
    }
}
