using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "AdjustServiceTimesForRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class AdjustServiceTimesForRoutesRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.DomainInstance[] routeInstances;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Common.Core.Models.ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 4)]
        public Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public AdjustServiceTimesForRoutesRequest()
        {
        }

        public AdjustServiceTimesForRoutesRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.DomainInstance[] routeInstances, Common.Core.Models.ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions, Common.Core.Models.ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions, Common.Core.Models.RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
            this.adjustFixedServiceTimeOptions = adjustFixedServiceTimeOptions;
            this.adjustPerUnitServiceTimeOptions = adjustPerUnitServiceTimeOptions;
            this.retrievalOptions = retrievalOptions;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "AdjustServiceTimesForStops", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class AdjustServiceTimesForStopsRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public long[] stopEntityKeys;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 4)]
        public Common.Core.Models.ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 5)]
        public Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public AdjustServiceTimesForStopsRequest()
        {
        }

        public AdjustServiceTimesForStopsRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, Common.Core.Models.ServiceTimeAdjustmentOptions adjustFixedServiceTimeOptions, Common.Core.Models.ServiceTimeAdjustmentOptions adjustPerUnitServiceTimeOptions, Common.Core.Models.RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.owningRouteInstance = owningRouteInstance;
            this.stopEntityKeys = stopEntityKeys;
            this.adjustFixedServiceTimeOptions = adjustFixedServiceTimeOptions;
            this.adjustPerUnitServiceTimeOptions = adjustPerUnitServiceTimeOptions;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
