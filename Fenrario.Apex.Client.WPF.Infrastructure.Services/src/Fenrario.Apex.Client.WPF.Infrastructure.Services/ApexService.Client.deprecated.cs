namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SuggestRouteTemplateForServiceLocation", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SuggestRouteTemplateForServiceLocationRequest
    {

        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long serviceLocationEntityKey;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestRouteTemplateCandidates candidates;

        public SuggestRouteTemplateForServiceLocationRequest()
        {
        }

        public SuggestRouteTemplateForServiceLocationRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long serviceLocationEntityKey, Fenrario.Apex.Client.Common.Core.Models.SuggestRouteTemplateCandidates candidates)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.serviceLocationEntityKey = serviceLocationEntityKey;
            this.candidates = candidates;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SaveRouteTemplateFromRoute", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SaveRouteTemplateFromRouteRequest
    {

        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteArgs saveArgs;

        public SaveRouteTemplateFromRouteRequest()
        {
        }

        public SaveRouteTemplateFromRouteRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteArgs saveArgs)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.saveArgs = saveArgs;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SendOrders", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SendOrdersRequest
    {

        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters parameters;

        public SendOrdersRequest()
        {
        }

        public SendOrdersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.parameters = parameters;
        }
    }

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SendOrdersJob", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SendOrdersJobRequest
    {

        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;

        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters parameters;

        public SendOrdersJobRequest()
        {
        }

        public SendOrdersJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }
}
