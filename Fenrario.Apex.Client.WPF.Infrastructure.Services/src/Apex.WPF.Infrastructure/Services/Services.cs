namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNearbyLocations", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveNearbyLocationsRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.FindNearbyLocationsOptions options;
		
		public RetrieveNearbyLocationsRequest()
		{
		}
		
		public RetrieveNearbyLocationsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.FindNearbyLocationsOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveRoutes", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveActiveRoutesRequest
	{
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveActiveRouteOptions options;
		
		public RetrieveActiveRoutesRequest()
		{
		}
		
		public RetrieveActiveRoutesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveActiveRouteOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="GetOrdersIdentifierResults", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class GetOrdersIdentifierResultsRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public long routingSessionPkey;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public int pageSize;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public int pageIndex;
		
		public GetOrdersIdentifierResultsRequest()
		{
		}
		
		public GetOrdersIdentifierResultsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long routingSessionPkey, int pageSize, int pageIndex)
		{
			this.SessionHeader = SessionHeader;
			this.routingSessionPkey = routingSessionPkey;
			this.pageSize = pageSize;
			this.pageIndex = pageIndex;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionContextInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveRegionContextInfoRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public long regionPkey;
		
		public RetrieveRegionContextInfoRequest()
		{
		}
		
		public RetrieveRegionContextInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long regionPkey)
		{
			this.SessionHeader = SessionHeader;
			this.regionPkey = regionPkey;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRecurringOrdersWithUpdatedGeocodeBySession", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public long sessionPkey;
		
		public RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest()
		{
		}
		
		public RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long sessionPkey)
		{
			this.SessionHeader = SessionHeader;
			this.sessionPkey = sessionPkey;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTrashCorrespondence", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveTrashCorrespondenceRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.CorrespondencePropertyOptions propertyOptions;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceArgs args;
		
		public RetrieveTrashCorrespondenceRequest()
		{
		}
		
		public RetrieveTrashCorrespondenceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CorrespondencePropertyOptions propertyOptions, Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceArgs args)
		{
			this.SessionHeader = SessionHeader;
			this.propertyOptions = propertyOptions;
			this.args = args;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCorrespondenceForWorker", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveCorrespondenceForWorkerRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceForWorkerOptions options;
		
		public RetrieveCorrespondenceForWorkerRequest()
		{
		}
		
		public RetrieveCorrespondenceForWorkerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceForWorkerOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="GetNumberOfUnacknowledgedRouteNotes", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class GetNumberOfUnacknowledgedRouteNotesRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public System.DateTime startTime;

		public GetNumberOfUnacknowledgedRouteNotesRequest()
		{
		}
		
		public GetNumberOfUnacknowledgedRouteNotesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, System.DateTime startTime)
		{
			this.SessionHeader = SessionHeader;
			this.context = context;
			this.startTime = startTime;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpis", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveKpisRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.KpiQuery[] queries;
		
		public RetrieveKpisRequest()
		{
		}
		
		public RetrieveKpisRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.KpiQuery[] queries)
		{
			this.SessionHeader = SessionHeader;
			this.queries = queries;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiData", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveKpiDataRequest
	{
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiBase kpiBaseDto;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.MeasureUnitOptions measureUnitOptionsDto;
		
		public RetrieveKpiDataRequest()
		{
		}
		
		public RetrieveKpiDataRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiBase kpiBaseDto, Fenrario.Apex.Client.Common.Core.Models.MeasureUnitOptions measureUnitOptionsDto)
		{
			this.SessionHeader = SessionHeader;
			this.kpiBaseDto = kpiBaseDto;
			this.measureUnitOptionsDto = measureUnitOptionsDto;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiQueryResults", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveKpiQueryResultsRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.KpiQuery[] queries;
		
		public RetrieveKpiQueryResultsRequest()
		{
		}
		
		public RetrieveKpiQueryResultsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.KpiQuery[] queries)
		{
			this.SessionHeader = SessionHeader;
			this.queries = queries;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiExecutionJobResult", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveKpiExecutionJobResultRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public long kpiExecutionJobEntityKey;
		
		public RetrieveKpiExecutionJobResultRequest()
		{
		}
		
		public RetrieveKpiExecutionJobResultRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long kpiExecutionJobEntityKey)
		{
			this.SessionHeader = SessionHeader;
			this.kpiExecutionJobEntityKey = kpiExecutionJobEntityKey;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="CancelKpiExecutionJob", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class CancelKpiExecutionJobRequest
	{
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public long kpiExecutionJobEntityKey;
		
		public CancelKpiExecutionJobRequest()
		{
		}
		
		public CancelKpiExecutionJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long kpiExecutionJobEntityKey)
		{
			this.SessionHeader = SessionHeader;
			this.kpiExecutionJobEntityKey = kpiExecutionJobEntityKey;
		}
	}
}
