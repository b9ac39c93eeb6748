namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.Diagnostics;
    using System.ServiceModel;
    using Fenrario.Apex.Client.Common.Core.Models;

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRouteTemplates", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class CreateRouteTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs[] routeArgsList;
        
        public CreateRouteTemplatesRequest() {
        }
        
        public CreateRouteTemplatesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs[] routeArgsList) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeArgsList = routeArgsList;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteTemplates", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class UpdateRouteTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs[] routeArgsList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplatePropertyOptions propertyOptions;
        
        public UpdateRouteTemplatesRequest() {
        }
        
        public UpdateRouteTemplatesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs[] routeArgsList, 
                    Fenrario.Apex.Client.Common.Core.Models.RouteTemplatePropertyOptions propertyOptions) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeArgsList = routeArgsList;
            this.propertyOptions = propertyOptions;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRouteTemplate", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class UpdateRouteTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs routeTemplateArgs;
        
        public UpdateRouteTemplateRequest() {
        }
        
        public UpdateRouteTemplateRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs routeTemplateArgs) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateArgs = routeTemplateArgs;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRouteTemplates", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class DeleteRouteTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances;
        
        public DeleteRouteTemplatesRequest() {
        }
        
        public DeleteRouteTemplatesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstances = routeTemplateInstances;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CombineRouteTemplates", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class CombineRouteTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances;
        
        public CombineRouteTemplatesRequest() {
        }
        
        public CombineRouteTemplatesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
            this.routeTemplateInstances = routeTemplateInstances;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FlipRouteTemplate", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class FlipRouteTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        public FlipRouteTemplateRequest() {
        }
        
        public FlipRouteTemplateRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BalanceRouteTemplates", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class BalanceRouteTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances;
        
        public BalanceRouteTemplatesRequest() {
        }
        
        public BalanceRouteTemplatesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeTemplateInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstances = routeTemplateInstances;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SequenceRouteTemplate", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class SequenceRouteTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        public SequenceRouteTemplateRequest() {
        }
        
        public SequenceRouteTemplateRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SequenceRouteTemplateRange", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class SequenceRouteTemplateRangeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=2)]
        public long firstStopTemplateEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=3)]
        public long lastStopTemplateEntityKey;
        
        public SequenceRouteTemplateRangeRequest() {
        }
        
        public SequenceRouteTemplateRangeRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeTemplateInstance, 
                    long firstStopTemplateEntityKey, 
                    long lastStopTemplateEntityKey) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateInstance = routeTemplateInstance;
            this.firstStopTemplateEntityKey = firstStopTemplateEntityKey;
            this.lastStopTemplateEntityKey = lastStopTemplateEntityKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertStopTemplates", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class InsertStopTemplatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public long[] serviceLocationEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement;
        
        public InsertStopTemplatesRequest() {
        }
        
        public InsertStopTemplatesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    long[] serviceLocationEntityKeys, 
                    Fenrario.Apex.Client.Common.Core.Models.TemplatePlacement placement) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.serviceLocationEntityKeys = serviceLocationEntityKeys;
            this.placement = placement;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertStopTemplatesAtBestPosition", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class InsertStopTemplatesAtBestPositionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public long[] serviceLocationEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance;
        
        public InsertStopTemplatesAtBestPositionRequest() {
        }
        
        public InsertStopTemplatesAtBestPositionRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    long[] serviceLocationEntityKeys, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteTemplateInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.serviceLocationEntityKeys = serviceLocationEntityKeys;
            this.destinationRouteTemplateInstance = destinationRouteTemplateInstance;
        }
    }
}
