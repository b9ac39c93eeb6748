/*
 * Runs a callback once per time unit of a territory's routing session.
 */
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TerritoryExtentions
    {
        /// <summary>
        /// Does nothing when RoutingSession is null. For weekly sessions it calls action with
        /// territory.TimeUnitItems and each index from 0 to NumberOfTimeUnits minus one, so 4 units
        /// give 0, 1, 2, 3. Any other TimeUnitType throws NotImplementedException.
        /// </summary>
        public static void ForEachTimeUnitItem( this Territory territory, Action<List<TerritoryTimeUnit>,int> action )
        {
            if ( territory.RoutingSession == null )
            {
                return;
            }

            var routingSession = territory.RoutingSession;

            if ( routingSession.TimeUnitType == TimeUnit.Week )
            {
                for ( var timeUnitIndex = 0; timeUnitIndex < routingSession.NumberOfTimeUnits; timeUnitIndex++ )
                {
                    action(territory.TimeUnitItems, timeUnitIndex);
                }
                
                return;
            }

            throw new NotImplementedException("Session TimeUnitType not implemented.");
        }
    }
}
