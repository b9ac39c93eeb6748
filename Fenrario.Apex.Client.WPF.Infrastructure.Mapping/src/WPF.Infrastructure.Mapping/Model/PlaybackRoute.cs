/*
 * Holds the resource events of a playback path and the event currently being played.
 * ActiveRouteResourceEvents gives the part already played.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
	public class PlaybackRoute
	{       
		#region Public Methods

		public override string ToString()
		{
			// The description shown wherever the route is displayed through ToString.
			return ProjectResources.PlaybackPathMapDescription;
		}

		public void Populate(List<ResourceEvent> routePositions)
		{
            ResourceEvents = routePositions;
		}

		#endregion

		// <summary>
		// Get the list of playback items that were playing before and on the playback time
		// </summary>
		public List<ResourceEvent> ActiveRouteResourceEvents
		{
			get
			{
			    // No events gives an empty list and no current position gives the whole list;
			    // otherwise events starting at or before the current one's start are kept.
			    return ResourceEvents == null ? new List<ResourceEvent>() 
                    : CurrentPosition == null ? ResourceEvents
                    : ResourceEvents.FindAll(p => p.StartTimestamp <= CurrentPosition.StartTimestamp);
			}            
		}

        public List<ResourceEvent> ResourceEvents { get; private set; }
        public ResourceEvent CurrentPosition { get; set; }
    }
}
