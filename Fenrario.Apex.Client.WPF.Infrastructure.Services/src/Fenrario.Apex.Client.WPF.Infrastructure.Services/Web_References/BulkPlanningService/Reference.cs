namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteStopTemplates", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class DeleteStopTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public long[] stopTemplateEntityKeys;
        
        public DeleteStopTemplatesRequest() {
        }
        
        public DeleteStopTemplatesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
            this.stopTemplateEntityKeys = stopTemplateEntityKeys;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplates", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public long[] stopTemplateEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement;
        
        public MoveStopTemplatesRequest() {
        }
        
        public MoveStopTemplatesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
            this.stopTemplateEntityKeys = stopTemplateEntityKeys;
            this.placement = placement;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesAndLocations", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesAndLocationsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public long[] stopTemplateEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=3)]
        public long[] serviceLocationEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=4)]
        public Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement;
        
        public MoveStopTemplatesAndLocationsRequest() {
        }
        
        public MoveStopTemplatesAndLocationsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
            this.stopTemplateEntityKeys = stopTemplateEntityKeys;
            this.serviceLocationEntityKeys = serviceLocationEntityKeys;
            this.placement = placement;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesToBestPosition", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesToBestPositionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public long[] stopTemplateEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance;
        
        public MoveStopTemplatesToBestPositionRequest() {
        }
        
        public MoveStopTemplatesToBestPositionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
            this.stopTemplateEntityKeys = stopTemplateEntityKeys;
            this.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStopTemplatesAndLocationsToBestPosition", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class MoveStopTemplatesAndLocationsToBestPositionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public long[] stopTemplateEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=3)]
        public long[] serviceLocationEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=4)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance;
        
        public MoveStopTemplatesAndLocationsToBestPositionRequest() {
        }
        
        public MoveStopTemplatesAndLocationsToBestPositionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, long[] stopTemplateEntityKeys, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
            this.stopTemplateEntityKeys = stopTemplateEntityKeys;
            this.serviceLocationEntityKeys = serviceLocationEntityKeys;
            this.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertMidRouteDepotStopTemplate", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class InsertMidRouteDepotStopTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement;
        
        public InsertMidRouteDepotStopTemplateRequest() {
        }
        
        public InsertMidRouteDepotStopTemplateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.midRouteDepotStopArgs = midRouteDepotStopArgs;
            this.placement = placement;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMidRouteDepotStopTemplate", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class UpdateMidRouteDepotStopTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteTemplateInstance;
        
        public UpdateMidRouteDepotStopTemplateRequest() {
        }
        
        public UpdateMidRouteDepotStopTemplateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.midRouteDepotStopArgs = midRouteDepotStopArgs;
            this.owningRouteTemplateInstance = owningRouteTemplateInstance;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertLayoverStopTemplate", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class InsertLayoverStopTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopTemplateArgs args;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement;
        
        public InsertLayoverStopTemplateRequest() {
        }
        
        public InsertLayoverStopTemplateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopTemplateArgs args, Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.args = args;
            this.placement = placement;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateLayoverStopTemplate", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class UpdateLayoverStopTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopTemplateArgs args;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteTemplateInstance;
        
        public UpdateLayoverStopTemplateRequest() {
        }
        
        public UpdateLayoverStopTemplateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveLayoverStopTemplateArgs args, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.args = args;
            this.owningRouteTemplateInstance = owningRouteTemplateInstance;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestTemplateLayovers", WrapperNamespace="http://routeplanning.example/apex/", IsWrapped=true)]
    public partial class SuggestTemplateLayoversRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanning.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanning.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverTemplateOptions options;
        
        public SuggestTemplateLayoversRequest() {
        }
        
        public SuggestTemplateLayoversRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SuggestLayoverTemplateOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
}
