namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    
    using Fenrario.Apex.Client.Common.Core.Models;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCorrespondenceForWorker", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateCorrespondenceForWorkerRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateCorrespondenceForWorkerArgs args;
        
        public CreateCorrespondenceForWorkerRequest()
        {
        }
        
        public CreateCorrespondenceForWorkerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CreateCorrespondenceForWorkerArgs args)
        {
            this.SessionHeader = SessionHeader;
            this.args = args;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCorrespondenceStatusForWorker", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateCorrespondenceStatusForWorkerRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long workerEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateCorrespondenceStatusForWorkerArgs[] argsList;
        
        public UpdateCorrespondenceStatusForWorkerRequest()
        {
        }
        
        public UpdateCorrespondenceStatusForWorkerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long workerEntityKey, Fenrario.Apex.Client.Common.Core.Models.UpdateCorrespondenceStatusForWorkerArgs[] argsList)
        {
            this.SessionHeader = SessionHeader;
            this.workerEntityKey = workerEntityKey;
            this.argsList = argsList;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateEmailSenderVerificationStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateEmailSenderVerificationStatusRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public UpdateEmailSenderVerificationStatusRequest()
        {
        }
        
        public UpdateEmailSenderVerificationStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateEmailSenderDkimStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateEmailSenderDkimStatusRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public UpdateEmailSenderDkimStatusRequest()
        {
        }
        
        public UpdateEmailSenderDkimStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SuggestTerritoryForRecurringOrder", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SuggestTerritoryForRecurringOrderRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SuggestTerritoryParameters parameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance recurringOrderInstance;
        
        public SuggestTerritoryForRecurringOrderRequest()
        {
        }
        
        public SuggestTerritoryForRecurringOrderRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SuggestTerritoryParameters parameters, Fenrario.Apex.Client.Common.Core.Models.DomainInstance recurringOrderInstance)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.parameters = parameters;
            this.recurringOrderInstance = recurringOrderInstance;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTerritoriesByDepot", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateTerritoriesByDepotRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DepotPlannerOptions depotPlannerOptions;
        
        public CreateTerritoriesByDepotRequest()
        {
        }
        
        public CreateTerritoriesByDepotRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DepotPlannerOptions depotPlannerOptions)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.depotPlannerOptions = depotPlannerOptions;
        }
    }
}
