using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveEquipmentTelematicsDeviceAssociation", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveEquipmentTelematicsDeviceAssociationRequest
	{
		#region Instance Variables
	
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regionContext;
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public LookupEquipmentOptions options;

		#endregion
		
		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;
		
		#region Constructors
		
		public RetrieveEquipmentTelematicsDeviceAssociationRequest()
		{
		}

		public RetrieveEquipmentTelematicsDeviceAssociationRequest(SessionHeader SessionHeader, RegionContext regionContext, LookupEquipmentOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}

		#endregion
	}

	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveRoutePositions", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveRoutePositionsRequest
	{
		#region Instance Variables
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regionContext;

		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public RetrievalOptions options;

		#endregion
				
		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;

		#region Constructors

		public RetrieveRoutePositionsRequest()
		{
		}

		public RetrieveRoutePositionsRequest(SessionHeader SessionHeader, RegionContext regionContext, RetrievalOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}

		#endregion
	}

	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveDefaultResourceExceptionRules", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveDefaultResourceExceptionRulesRequest
	{
		#region Instance Variables
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regionContext;
		
		#endregion

		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;
		
		#region Constructors
		
		public RetrieveDefaultResourceExceptionRulesRequest()
		{
		}

		public RetrieveDefaultResourceExceptionRulesRequest(SessionHeader SessionHeader, RegionContext regionContext)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
		}
		
		#endregion
	}

	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveWorkerOverview", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveWorkerOverviewRequest
	{
		#region Instance Variables

		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regionContext;
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public RetrieveWorkerOverviewOptions options;

		#endregion
		
		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;
		
		#region Constructors

		public RetrieveWorkerOverviewRequest()
		{
		}

		public RetrieveWorkerOverviewRequest(SessionHeader SessionHeader, RegionContext regionContext, RetrieveWorkerOverviewOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}

		#endregion
	}

	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveOperationalMetrics", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveOperationalMetricsRequest
	{
		#region Instance Variables
	
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regionContext;
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public RetrieveOperationalMetricsOptions options;
				
		#endregion

		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;
		
		#region Constructors

		public RetrieveOperationalMetricsRequest()
		{
		}

		public RetrieveOperationalMetricsRequest(SessionHeader SessionHeader, RegionContext regionContext, RetrieveOperationalMetricsOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}
		
		#endregion
	}

	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveEquipmentOverviewList", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveEquipmentOverviewListRequest
	{
		#region Instance Variables

		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regionContext;
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public RetrieveEquipmentOverviewListOptions options;

		#endregion

		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;
		
		#region Constructors
		
		public RetrieveEquipmentOverviewListRequest()
		{
		}

		public RetrieveEquipmentOverviewListRequest(SessionHeader SessionHeader, RegionContext regionContext, RetrieveEquipmentOverviewListOptions options)
		{
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}
		
		#endregion
	}
	
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveRelevantDownloadableClientApplicationVersions", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveRelevantDownloadableClientApplicationVersionsRequest
	{
		#region Instance Variables

		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public string mobileDeviceIdentifier;
		
		#endregion

		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;
		
		#region Constructors

		public RetrieveRelevantDownloadableClientApplicationVersionsRequest()
		{
		}

		public RetrieveRelevantDownloadableClientApplicationVersionsRequest(SessionHeader SessionHeader, string mobileDeviceIdentifier)
		{
			this.SessionHeader = SessionHeader;
			this.mobileDeviceIdentifier = mobileDeviceIdentifier;
		}
		
		#endregion
	}

	
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveAuditRecordsForEntity", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveAuditRecordsForEntityRequest
	{
		#region Instance Variables

		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public string entityName;
		
		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
		public long entityKey;
		
		#endregion
		#region Constructors
		
		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;

		public RetrieveAuditRecordsForEntityRequest()
		{
		}

		public RetrieveAuditRecordsForEntityRequest(SessionHeader SessionHeader, string entityName, long entityKey)
		{
			this.SessionHeader = SessionHeader;
			this.entityName = entityName;
			this.entityKey = entityKey;
		}

		#endregion
	}
	
	
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[MessageContract(WrapperName = "RetrieveAutonomousDispatchStatus", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
	public class RetrieveAutonomousDispatchStatusRequest
	{
		#region Instance Variables

		[MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
		public RegionContext regonContext;
		
		#endregion
		#region Constructors
		
		[MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
		public SessionHeader SessionHeader;

		public RetrieveAutonomousDispatchStatusRequest()
		{
		}

		public RetrieveAutonomousDispatchStatusRequest(SessionHeader SessionHeader, RegionContext regonContext)
		{
			this.SessionHeader = SessionHeader;
			this.regonContext = regonContext;
		}

		#endregion
	}	
}
