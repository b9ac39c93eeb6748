using System.Drawing;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
    {
    /// <summary>
    /// Represents the departure from a depot for a given route with the plan/actual quantities and related times (duration etc).
    /// </summary>
    /// <remarks>Added 11-Sep-2014</remarks>
    public class DepartureDepotStop : MidRouteDepotStop
    {
        /// <summary>
        /// Creates a departure depot for the route.
        /// </summary>
        /// <param name="item">The route.</param>
        public DepartureDepotStop( Route item )
                : base()
        {
            CellEntityKey = item.CellEntityKey;
            DepotEntityKey = item.OriginDepotEntityKey;
            LoadAction = LoadAction.None;
            Coordinate = item.OriginDepot.Coordinate;
            DepartureTime = item.DepartureTime;
            // Counts as arrived only while the route is Started; any other state, including a
            // finished route, leaves this false.
            HasBeenArrivedAt = (item.State == RouteState.Started);
            HasBeenDepartedFrom = (item.HasDeparted);
            PlannedDepartureTime = item.PlannedDepartureTime;
            RunningQuantityAfter = item.RunningQuantityAfterOrigin;

            // Routes built from device data keep the default planned quantity after origin, so no
            // planned figure is copied for them.
            if (!item.WasGeneratedByDeviceData)
                PlannedRunningQuantityAfter = item.PlannedRunningQuantityAfterOrigin;

            TimeZone = item.OriginDepot.TimeZone;
            TotalFee = item.TotalOriginDepotFee;
            TotalPlannedFee = item.TotalPlannedOriginDepotFee;

            // Any state other than Started or Pending marks the stop Departed; for those two the
            // state stays as the base constructor left it.
            if( item.State != RouteState.Started && item.State != RouteState.Pending )
                State = StopState.Departed;

            EngineRunTime = item.OriginEngineRunTime;
            FuelUsed = item.OriginFuelUsed;
            // The origin departure is always numbered as trip 1.
            TripNumber = 1;
            Route = item;

            //Departure Depots are not actually persisted, so just supply values that won't potentially conflict with other values.
            Index = -1;
            EntityKey = -1;
        }

        /// <summary>
        /// Entity
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if( Depot != null )
            {
                return string.Format( ProjectResources.DepartureDepotDescriptorFormat, Depot );
            }

            // Without a depot, the generic singular entity title is shown instead of a formatted
            // descriptor.
            return EntityTypeAttributes.TitleSingular;
        }

        public override bool Equals( object obj )
        {
            // Equality rests only on Route: two departure stops for the same route are equal
            // whatever their times, quantities or state.
            var test = obj as DepartureDepotStop;
            if( test == null || !test.Route.Equals( Route ) )
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    
        /// <summary>
        /// Gets the entity type attributes associated with this type.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.DepartureDepotEntityTitlePlural,
            TitleSingular = ProjectResources.DepartureDepotEntityTitleSingular,
            IconImageSmall = ProjectResources.DepartureDepotIconImage,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };

        /// <summary>
        /// Gets the image associated with this entity type.
        /// </summary>
        public override Bitmap SmallImageIcon
        {
            get { return EntityTypeAttributes.IconImageSmall; }
        }
    }
}
