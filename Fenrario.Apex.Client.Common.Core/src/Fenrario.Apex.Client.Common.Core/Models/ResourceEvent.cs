using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Security;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ResourceEvent", Namespace = "http://fenrario.example/apex/DataContracts/")]
	[KnownType(typeof(NavRoutePathCreatedResourceEvent))]
	[KnownType(typeof(NavRoutePathDeviationResourceEvent))]
	[KnownType(typeof(NavSpeedAlertResourceEvent))]
	[KnownType(typeof(PowerTakeOffResourceEvent))]
	[KnownType(typeof(NavMapVersionChangedEvent))]
	[KnownType(typeof(NavWorkerChangedResourceEvent))]
	[KnownType(typeof(NavAppStateChangedResourceEvent))]
	[KnownType(typeof(NavRecalculationResourceEvent))]
	[KnownType(typeof(NavCancellationResourceEvent))]
	[KnownType(typeof(HarshDrivingResourceEvent))]
	[KnownType(typeof(PositionResourceEvent))]
	[KnownType(typeof(StationaryResourceEvent))]
	[KnownType(typeof(IdlingResourceEvent))]
	public partial class ResourceEvent : ImmutableObject
	{
		[OptionalField]
		private DateTime StartTimestampField;

		[DataMember]
		public DateTime StartTimestamp
		{
			get { return StartTimestampField; }
			set { StartTimestampField = value; }
		}

        public override string ToString()
        {
            return string.Empty;
        }

        public ResourceEvent NextEvent { get; set; }
        public int Index { get; set; }
        public int TotalPositions { get; set; }

	   	public Coordinate GetCoordinate()
	    {
	        if(this is PositionResourceEvent)
	            return ((PositionResourceEvent) this).Coordinate;

	        if(this is StationaryResourceEvent)
	            return ((StationaryResourceEvent) this).Coordinate;

	        throw new ArgumentException("Invalid exception type");
	    }

	   protected virtual string GetMapDescription()
		{
			return null;
		}


        public string MapDescription
		{
			get { return GetMapDescription(); }
		}
    }
}
