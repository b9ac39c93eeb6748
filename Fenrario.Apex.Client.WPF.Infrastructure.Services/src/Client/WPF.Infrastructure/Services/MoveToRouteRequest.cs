namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(WrapperName="MoveToRoute", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
public class MoveToRouteRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.MoveToRouteParameters moveToRouteParameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.Placement placement;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;
        
        public MoveToRouteRequest() {
        }
        
        public MoveToRouteRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveToRouteParameters moveToRouteParameters, Fenrario.Apex.Client.Common.Core.Models.Placement placement, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.moveToRouteParameters = moveToRouteParameters;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }}
