namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using Fenrario.Apex.Client.Common.Core.Models;

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CaptureStopSignature", WrapperNamespace = "http://dispatch.example/routing/", IsWrapped = true)]
    public class CaptureStopSignatureRequest
    {

        [MessageHeader(Namespace = "http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 1)]
        public long routeEntityKey;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 2)]
        public long stopEntityKey;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 3)]
        public SignatureCapture signatureCapture;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 4)]
        public string consignee;

        public CaptureStopSignatureRequest()
        {
        }

        public CaptureStopSignatureRequest(SessionHeader SessionHeader, RegionContext regionContext, long routeEntityKey, long stopEntityKey, SignatureCapture signatureCapture, string consignee)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.routeEntityKey = routeEntityKey;
            this.stopEntityKey = stopEntityKey;
            this.signatureCapture = signatureCapture;
            this.consignee = consignee;
        }
    }
}
