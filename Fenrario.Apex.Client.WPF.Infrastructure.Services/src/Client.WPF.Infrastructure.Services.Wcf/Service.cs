namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
#pragma warning disable 1591

{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientApplicationVersion", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveClientApplicationVersionRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public System.Guid applicationIdentifier;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long customerPkey;
        
        public RetrieveClientApplicationVersionRequest()
        {
        }
        
        public RetrieveClientApplicationVersionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid applicationIdentifier, long customerPkey)
        {
            this.SessionHeader = SessionHeader;
            this.applicationIdentifier = applicationIdentifier;
            this.customerPkey = customerPkey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientApplicationVersionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveClientApplicationVersionResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion RetrieveClientApplicationVersionResult;
        
        public RetrieveClientApplicationVersionResponse()
        {
        }
        
        public RetrieveClientApplicationVersionResponse(Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion RetrieveClientApplicationVersionResult)
        {
            this.RetrieveClientApplicationVersionResult = RetrieveClientApplicationVersionResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientApplicationVersions", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveClientApplicationVersionsRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public System.Guid applicationIdentifier;
        
        public RetrieveClientApplicationVersionsRequest()
        {
        }
        
        public RetrieveClientApplicationVersionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid applicationIdentifier)
        {
            this.SessionHeader = SessionHeader;
            this.applicationIdentifier = applicationIdentifier;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientApplicationVersionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveClientApplicationVersionsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveClientApplicationVersionsResult;
        
        public RetrieveClientApplicationVersionsResponse()
        {
        }
        
        public RetrieveClientApplicationVersionsResponse(Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveClientApplicationVersionsResult)
        {
            this.RetrieveClientApplicationVersionsResult = RetrieveClientApplicationVersionsResult;
        }
    }

    public partial class RoutingServiceClient : System.ServiceModel.ClientBase<IRoutingService>, IRoutingService
	{
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateRouteTemplatesResponse IRoutingService.UpdateRouteTemplates(UpdateRouteTemplatesRequest request)
		{
			return base.Channel.UpdateRouteTemplates(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] UpdateRouteTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs[] routeArgsList, Fenrario.Apex.Client.Common.Core.Models.RouteTemplatePropertyOptions propertyOptions)
		{
			UpdateRouteTemplatesRequest inValue = new UpdateRouteTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeArgsList = routeArgsList;
			inValue.propertyOptions = propertyOptions;
			UpdateRouteTemplatesResponse retVal = ((IRoutingService)(this)).UpdateRouteTemplates(inValue);
			return retVal.UpdateRouteTemplatesResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateRouteTemplateResponse IRoutingService.UpdateRouteTemplate(UpdateRouteTemplateRequest request)
		{
			return base.Channel.UpdateRouteTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult UpdateRouteTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs routeTemplateArgs)
		{
			UpdateRouteTemplateRequest inValue = new UpdateRouteTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateArgs = routeTemplateArgs;
			UpdateRouteTemplateResponse retVal = ((IRoutingService)(this)).UpdateRouteTemplate(inValue);
			return retVal.UpdateRouteTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		DeleteRouteTemplatesResponse IRoutingService.DeleteRouteTemplates(DeleteRouteTemplatesRequest request)
		{
			return base.Channel.DeleteRouteTemplates(request);
		}
		
        public void DeleteRouteTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances)
		{
			DeleteRouteTemplatesRequest inValue = new DeleteRouteTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstances = routeTemplateInstances;
			((IRoutingService)(this)).DeleteRouteTemplates(inValue);
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		CombineRouteTemplatesResponse IRoutingService.CombineRouteTemplates(CombineRouteTemplatesRequest request)
		{
			return base.Channel.CombineRouteTemplates(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate CombineRouteTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances)
		{
			CombineRouteTemplatesRequest inValue = new CombineRouteTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
			inValue.routeTemplateInstances = routeTemplateInstances;
			CombineRouteTemplatesResponse retVal = ((IRoutingService)(this)).CombineRouteTemplates(inValue);
			return retVal.CombineRouteTemplatesResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		FlipRouteTemplateResponse IRoutingService.FlipRouteTemplate(FlipRouteTemplateRequest request)
		{
			return base.Channel.FlipRouteTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate FlipRouteTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance)
		{
			FlipRouteTemplateRequest inValue = new FlipRouteTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			FlipRouteTemplateResponse retVal = ((IRoutingService)(this)).FlipRouteTemplate(inValue);
			return retVal.FlipRouteTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		BalanceRouteTemplatesResponse IRoutingService.BalanceRouteTemplates(BalanceRouteTemplatesRequest request)
		{
			return base.Channel.BalanceRouteTemplates(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate[] BalanceRouteTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances)
		{
			BalanceRouteTemplatesRequest inValue = new BalanceRouteTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstances = routeTemplateInstances;
			BalanceRouteTemplatesResponse retVal = ((IRoutingService)(this)).BalanceRouteTemplates(inValue);
			return retVal.BalanceRouteTemplatesResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SequenceRouteTemplateResponse IRoutingService.SequenceRouteTemplate(SequenceRouteTemplateRequest request)
		{
			return base.Channel.SequenceRouteTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate SequenceRouteTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance)
		{
			SequenceRouteTemplateRequest inValue = new SequenceRouteTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			SequenceRouteTemplateResponse retVal = ((IRoutingService)(this)).SequenceRouteTemplate(inValue);
			return retVal.SequenceRouteTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SequenceRouteTemplateRangeResponse IRoutingService.SequenceRouteTemplateRange(SequenceRouteTemplateRangeRequest request)
		{
			return base.Channel.SequenceRouteTemplateRange(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate SequenceRouteTemplateRange(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long firstStopTemplateEntityKey, long lastStopTemplateEntityKey)
		{
			SequenceRouteTemplateRangeRequest inValue = new SequenceRouteTemplateRangeRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			inValue.firstStopTemplateEntityKey = firstStopTemplateEntityKey;
			inValue.lastStopTemplateEntityKey = lastStopTemplateEntityKey;
			SequenceRouteTemplateRangeResponse retVal = ((IRoutingService)(this)).SequenceRouteTemplateRange(inValue);
			return retVal.SequenceRouteTemplateRangeResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		InsertStopTemplatesResponse IRoutingService.InsertStopTemplates(InsertStopTemplatesRequest request)
		{
			return base.Channel.InsertStopTemplates(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertStopTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement)
		{
			InsertStopTemplatesRequest inValue = new InsertStopTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
			inValue.placement = placement;
			InsertStopTemplatesResponse retVal = ((IRoutingService)(this)).InsertStopTemplates(inValue);
			return retVal.InsertStopTemplatesResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		InsertStopTemplatesAtBestPositionResponse IRoutingService.InsertStopTemplatesAtBestPosition(InsertStopTemplatesAtBestPositionRequest request)
		{
			return base.Channel.InsertStopTemplatesAtBestPosition(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertStopTemplatesAtBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance)
		{
			InsertStopTemplatesAtBestPositionRequest inValue = new InsertStopTemplatesAtBestPositionRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
			inValue.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
			InsertStopTemplatesAtBestPositionResponse retVal = ((IRoutingService)(this)).InsertStopTemplatesAtBestPosition(inValue);
			return retVal.InsertStopTemplatesAtBestPositionResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		DeleteStopTemplatesResponse IRoutingService.DeleteStopTemplates(DeleteStopTemplatesRequest request)
		{
			return base.Channel.DeleteStopTemplates(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate DeleteStopTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys)
		{
			DeleteStopTemplatesRequest inValue = new DeleteStopTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			inValue.stopTemplateEntityKeys = stopTemplateEntityKeys;
			DeleteStopTemplatesResponse retVal = ((IRoutingService)(this)).DeleteStopTemplates(inValue);
			return retVal.DeleteStopTemplatesResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveStopTemplatesResponse IRoutingService.MoveStopTemplates(MoveStopTemplatesRequest request)
		{
			return base.Channel.MoveStopTemplates(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement)
		{
			MoveStopTemplatesRequest inValue = new MoveStopTemplatesRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			inValue.stopTemplateEntityKeys = stopTemplateEntityKeys;
			inValue.placement = placement;
			MoveStopTemplatesResponse retVal = ((IRoutingService)(this)).MoveStopTemplates(inValue);
			return retVal.MoveStopTemplatesResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveStopTemplatesAndLocationsResponse IRoutingService.MoveStopTemplatesAndLocations(MoveStopTemplatesAndLocationsRequest request)
		{
			return base.Channel.MoveStopTemplatesAndLocations(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesAndLocations(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement)
		{
			MoveStopTemplatesAndLocationsRequest inValue = new MoveStopTemplatesAndLocationsRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			inValue.stopTemplateEntityKeys = stopTemplateEntityKeys;
			inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
			inValue.placement = placement;
			MoveStopTemplatesAndLocationsResponse retVal = ((IRoutingService)(this)).MoveStopTemplatesAndLocations(inValue);
			return retVal.MoveStopTemplatesAndLocationsResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveStopTemplatesToBestPositionResponse IRoutingService.MoveStopTemplatesToBestPosition(MoveStopTemplatesToBestPositionRequest request)
		{
			return base.Channel.MoveStopTemplatesToBestPosition(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance)
		{
			MoveStopTemplatesToBestPositionRequest inValue = new MoveStopTemplatesToBestPositionRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			inValue.stopTemplateEntityKeys = stopTemplateEntityKeys;
			inValue.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
			MoveStopTemplatesToBestPositionResponse retVal = ((IRoutingService)(this)).MoveStopTemplatesToBestPosition(inValue);
			return retVal.MoveStopTemplatesToBestPositionResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MoveStopTemplatesAndLocationsToBestPositionResponse IRoutingService.MoveStopTemplatesAndLocationsToBestPosition(MoveStopTemplatesAndLocationsToBestPositionRequest request)
		{
			return base.Channel.MoveStopTemplatesAndLocationsToBestPosition(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate MoveStopTemplatesAndLocationsToBestPosition(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance)
		{
			MoveStopTemplatesAndLocationsToBestPositionRequest inValue = new MoveStopTemplatesAndLocationsToBestPositionRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.routeTemplateInstance = routeTemplateInstance;
			inValue.stopTemplateEntityKeys = stopTemplateEntityKeys;
			inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
			inValue.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
			MoveStopTemplatesAndLocationsToBestPositionResponse retVal = ((IRoutingService)(this)).MoveStopTemplatesAndLocationsToBestPosition(inValue);
			return retVal.MoveStopTemplatesAndLocationsToBestPositionResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		InsertMidRouteDepotStopTemplateResponse IRoutingService.InsertMidRouteDepotStopTemplate(InsertMidRouteDepotStopTemplateRequest request)
		{
			return base.Channel.InsertMidRouteDepotStopTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertMidRouteDepotStopTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement)
		{
			InsertMidRouteDepotStopTemplateRequest inValue = new InsertMidRouteDepotStopTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.midRouteDepotStopArgs = midRouteDepotStopArgs;
			inValue.placement = placement;
			InsertMidRouteDepotStopTemplateResponse retVal = ((IRoutingService)(this)).InsertMidRouteDepotStopTemplate(inValue);
			return retVal.InsertMidRouteDepotStopTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateMidRouteDepotStopTemplateResponse IRoutingService.UpdateMidRouteDepotStopTemplate(UpdateMidRouteDepotStopTemplateRequest request)
		{
			return base.Channel.UpdateMidRouteDepotStopTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate UpdateMidRouteDepotStopTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteTemplateInstance)
		{
			UpdateMidRouteDepotStopTemplateRequest inValue = new UpdateMidRouteDepotStopTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.midRouteDepotStopArgs = midRouteDepotStopArgs;
			inValue.owningRouteTemplateInstance = owningRouteTemplateInstance;
			UpdateMidRouteDepotStopTemplateResponse retVal = ((IRoutingService)(this)).UpdateMidRouteDepotStopTemplate(inValue);
			return retVal.UpdateMidRouteDepotStopTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		InsertLayoverStopTemplateResponse IRoutingService.InsertLayoverStopTemplate(InsertLayoverStopTemplateRequest request)
		{
			return base.Channel.InsertLayoverStopTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate InsertLayoverStopTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopTemplateArgs args, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement)
		{
			InsertLayoverStopTemplateRequest inValue = new InsertLayoverStopTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.args = args;
			inValue.placement = placement;
			InsertLayoverStopTemplateResponse retVal = ((IRoutingService)(this)).InsertLayoverStopTemplate(inValue);
			return retVal.InsertLayoverStopTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		UpdateLayoverStopTemplateResponse IRoutingService.UpdateLayoverStopTemplate(UpdateLayoverStopTemplateRequest request)
		{
			return base.Channel.UpdateLayoverStopTemplate(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplate UpdateLayoverStopTemplate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopTemplateArgs args, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteTemplateInstance)
		{
			UpdateLayoverStopTemplateRequest inValue = new UpdateLayoverStopTemplateRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.args = args;
			inValue.owningRouteTemplateInstance = owningRouteTemplateInstance;
			UpdateLayoverStopTemplateResponse retVal = ((IRoutingService)(this)).UpdateLayoverStopTemplate(inValue);
			return retVal.UpdateLayoverStopTemplateResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SuggestTemplateLayoversResponse IRoutingService.SuggestTemplateLayovers(SuggestTemplateLayoversRequest request)
		{
			return base.Channel.SuggestTemplateLayovers(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverResult SuggestTemplateLayovers(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverTemplateOptions options)
		{
			SuggestTemplateLayoversRequest inValue = new SuggestTemplateLayoversRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.options = options;
			SuggestTemplateLayoversResponse retVal = ((IRoutingService)(this)).SuggestTemplateLayovers(inValue);
			return retVal.SuggestTemplateLayoversResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SuggestRouteTemplateForServiceLocationResponse IRoutingService.SuggestRouteTemplateForServiceLocation(SuggestRouteTemplateForServiceLocationRequest request)
		{
			return base.Channel.SuggestRouteTemplateForServiceLocation(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteTemplateResult SuggestRouteTemplateForServiceLocation(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long serviceLocationEntityKey, Fenrario.Apex.Client.Common.Core.Models.SuggestRouteTemplateCandidates candidates)
		{
			SuggestRouteTemplateForServiceLocationRequest inValue = new SuggestRouteTemplateForServiceLocationRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.serviceLocationEntityKey = serviceLocationEntityKey;
			inValue.candidates = candidates;
			SuggestRouteTemplateForServiceLocationResponse retVal = ((IRoutingService)(this)).SuggestRouteTemplateForServiceLocation(inValue);
			return retVal.SuggestRouteTemplateForServiceLocationResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SaveRouteTemplateFromRouteResponse IRoutingService.SaveRouteTemplateFromRoute(SaveRouteTemplateFromRouteRequest request)
		{
			return base.Channel.SaveRouteTemplateFromRoute(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteResult[] SaveRouteTemplateFromRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteArgs saveArgs)
		{
			SaveRouteTemplateFromRouteRequest inValue = new SaveRouteTemplateFromRouteRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.saveArgs = saveArgs;
			SaveRouteTemplateFromRouteResponse retVal = ((IRoutingService)(this)).SaveRouteTemplateFromRoute(inValue);
			return retVal.SaveRouteTemplateFromRouteResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SendOrdersResponse IRoutingService.SendOrders(SendOrdersRequest request)
		{
			return base.Channel.SendOrders(request);
		}
		
        public Fenrario.Apex.Client.Common.Core.Models.SendOrdersResults SendOrders(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters parameters)
		{
			SendOrdersRequest inValue = new SendOrdersRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.regionContext = regionContext;
			inValue.parameters = parameters;
			SendOrdersResponse retVal = ((IRoutingService)(this)).SendOrders(inValue);
			return retVal.SendOrdersResult;
		}
		
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SendOrdersJobResponse IRoutingService.SendOrdersJob(SendOrdersJobRequest request)
		{
			return base.Channel.SendOrdersJob(request);
		}
		
        public long SendOrdersJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters parameters)
		{
			SendOrdersJobRequest inValue = new SendOrdersJobRequest();
			inValue.SessionHeader = SessionHeader;
			inValue.context = context;
			inValue.parameters = parameters;
			SendOrdersJobResponse retVal = ((IRoutingService)(this)).SendOrdersJob(inValue);
			return retVal.SendOrdersJobResult;
		}
    }
}
#pragma warning restore 1591
