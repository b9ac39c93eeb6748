namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using Fenrario.Apex.Client.Common.Core.Models;


	[DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RemoveStrategicStopsFromTerritories", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RemoveStrategicStopsFromTerritoriesRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances;

		public RemoveStrategicStopsFromTerritoriesRequest() {
		}
        
		public RemoveStrategicStopsFromTerritoriesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.moveStrategicStopsParameters = moveStrategicStopsParameters;
			this.territoryInstances = territoryInstances;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="SaveWorkerLogEvents", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class SaveWorkerLogEventsRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.WorkerLogEvent[] workerLogEventDtos;

		public SaveWorkerLogEventsRequest() {
		}
        
		public SaveWorkerLogEventsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.WorkerLogEvent[] workerLogEventDtos) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.workerLogEventDtos = workerLogEventDtos;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersToTerritory", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class MoveRecurringOrdersToTerritoryRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance territoryInstance;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
		public Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placementDto;

		public MoveRecurringOrdersToTerritoryRequest() {
		}
        
		public MoveRecurringOrdersToTerritoryRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.DomainInstance territoryInstance, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placementDto) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.recurringOrderInstances = recurringOrderInstances;
			this.territoryInstance = territoryInstance;
			this.placementDto = placementDto;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersToBestPosition", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class MoveRecurringOrdersToBestPositionRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement;

		public MoveRecurringOrdersToBestPositionRequest() {
		}
        
		public MoveRecurringOrdersToBestPositionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.recurringOrderInstances = recurringOrderInstances;
			this.placement = placement;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrders", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class MoveRecurringOrdersRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.Placement placement;

		public MoveRecurringOrdersRequest() {
		}
        
		public MoveRecurringOrdersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.Placement placement) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.recurringOrderInstances = recurringOrderInstances;
			this.placement = placement;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="MoveRecurringOrdersWithinTerritory", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class MoveRecurringOrdersWithinTerritoryRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.OnDayOrWeekPlacement placement;

		public MoveRecurringOrdersWithinTerritoryRequest() {
		}
        
		public MoveRecurringOrdersWithinTerritoryRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.OnDayOrWeekPlacement placement) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.recurringOrderInstances = recurringOrderInstances;
			this.placement = placement;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RemoveRecurringOrdersFromTerritories", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RemoveRecurringOrdersFromTerritoriesRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances;

		public RemoveRecurringOrdersFromTerritoriesRequest() {
		}
        
		public RemoveRecurringOrdersFromTerritoriesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] recurringOrderInstances, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] territoryInstances) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.recurringOrderInstances = recurringOrderInstances;
			this.territoryInstances = territoryInstances;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="SwitchRecurringOrderServicePattern", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class SwitchRecurringOrderServicePatternRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.SwitchRecurringOrderServicePatternParameters switchRecurringOrderServicePatternParameters;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.RecurringOrderPlacement placement;

		public SwitchRecurringOrderServicePatternRequest() {
		}
        
		public SwitchRecurringOrderServicePatternRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SwitchRecurringOrderServicePatternParameters switchRecurringOrderServicePatternParameters, Fenrario.Apex.Client.Common.Core.Models.RecurringOrderPlacement placement) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.switchRecurringOrderServicePatternParameters = switchRecurringOrderServicePatternParameters;
			this.placement = placement;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForRecurringOrder", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class OverrideCoordinateForRecurringOrderRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.DomainInstance orderInstance;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate;

		public OverrideCoordinateForRecurringOrderRequest() {
		}
        
		public OverrideCoordinateForRecurringOrderRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance orderInstance, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.orderInstance = orderInstance;
			this.coordinate = coordinate;
		}
	}

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePreviousDaysAndWeeks", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class UpdatePreviousDaysAndWeeksRequest {
        
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext context;
        
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.UpdatePreviousDaysAndWeeksJobParameters parameters;

		public UpdatePreviousDaysAndWeeksRequest() {
		}
        
		public UpdatePreviousDaysAndWeeksRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext context, Fenrario.Apex.Client.Common.Core.Models.UpdatePreviousDaysAndWeeksJobParameters parameters) {
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.parameters = parameters;
		}
	}
}
