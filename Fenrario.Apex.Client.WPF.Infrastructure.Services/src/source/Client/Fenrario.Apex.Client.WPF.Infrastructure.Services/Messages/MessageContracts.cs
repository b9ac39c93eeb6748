using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    // CODEGEN: Generating message contract since the wrapper name (UpdateTerritories) of message UpdateTerritories does not match the default value (UpdateTerritoriesRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateTerritories", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class UpdateTerritoriesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveTerritoryArgs[] territoryArgsList;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public TerritoryPropertyOptions propertyOptions;

        public UpdateTerritoriesRequest()
        {
        }

        public UpdateTerritoriesRequest(SessionHeader SessionHeader, RegionContext context, SaveTerritoryArgs[] territoryArgsList, TerritoryPropertyOptions propertyOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.territoryArgsList = territoryArgsList;
            this.propertyOptions = propertyOptions;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (DeleteTerritories) of message DeleteTerritories does not match the default value (DeleteTerritoriesRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteTerritories", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class DeleteTerritoriesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DomainInstance[] territoryInstances;

        public DeleteTerritoriesRequest()
        {
        }

        public DeleteTerritoriesRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance[] territoryInstances)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.territoryInstances = territoryInstances;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (StartDeleteTerritoriesJob) of message StartDeleteTerritoriesJob does not match the default value (StartDeleteTerritoriesJobRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "StartDeleteTerritoriesJob", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class StartDeleteTerritoriesJobRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DeleteTerritoriesJobParameters parameters;

        public StartDeleteTerritoriesJobRequest()
        {
        }

        public StartDeleteTerritoriesJobRequest(SessionHeader SessionHeader, RegionContext context, DeleteTerritoriesJobParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (OptimizeTerritories) of message OptimizeTerritories does not match the default value (OptimizeTerritoriesRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "OptimizeTerritories", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class OptimizeTerritoriesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public OptimizeTerritoriesParameters parameters;

        public OptimizeTerritoriesRequest()
        {
        }

        public OptimizeTerritoriesRequest(SessionHeader SessionHeader, RegionContext context, OptimizeTerritoriesParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (AssignIdentifierForTerritories) of message AssignIdentifierForTerritories does not match the default value (AssignIdentifierForTerritoriesRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AssignIdentifierForTerritories", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class AssignIdentifierForTerritoriesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public string seed;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance[] territoryInstances;

        public AssignIdentifierForTerritoriesRequest()
        {
        }

        public AssignIdentifierForTerritoriesRequest(SessionHeader SessionHeader, RegionContext context, string seed, DomainInstance[] territoryInstances)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.seed = seed;
            this.territoryInstances = territoryInstances;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (CreateCellsFromTerritories) of message CreateCellsFromTerritories does not match the default value (CreateCellsFromTerritoriesRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreateCellsFromTerritories", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class CreateCellsFromTerritoriesRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DomainInstance[] territoryInstances;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public CreateCellsFromRoutesOptions createCellsOptions;

        public CreateCellsFromTerritoriesRequest()
        {
        }

        public CreateCellsFromTerritoriesRequest(SessionHeader SessionHeader, RegionContext regionContext, DomainInstance[] territoryInstances, CreateCellsFromRoutesOptions createCellsOptions)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.territoryInstances = territoryInstances;
            this.createCellsOptions = createCellsOptions;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (SuggestRouteForUnassignedOrderGroup) of message SuggestRouteForUnassignedOrderGroup does not match the default value (SuggestRouteForUnassignedOrderGroupRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SuggestRouteForUnassignedOrderGroup", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class SuggestRouteForUnassignedOrderGroupRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SuggestRouteParameters parameters;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance unassignedOrderGroupInstance;

        public SuggestRouteForUnassignedOrderGroupRequest()
        {
        }

        public SuggestRouteForUnassignedOrderGroupRequest(SessionHeader SessionHeader, RegionContext regionContext, SuggestRouteParameters parameters, DomainInstance unassignedOrderGroupInstance)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.parameters = parameters;
            this.unassignedOrderGroupInstance = unassignedOrderGroupInstance;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (SuggestRouteForServiceableStop) of message SuggestRouteForServiceableStop does not match the default value (SuggestRouteForServiceableStopRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SuggestRouteForServiceableStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class SuggestRouteForServiceableStopRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SuggestRouteParameters parameters;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance owningRouteInstance;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public long stopEntityKey;

        public SuggestRouteForServiceableStopRequest()
        {
        }

        public SuggestRouteForServiceableStopRequest(SessionHeader SessionHeader, RegionContext regionContext, SuggestRouteParameters parameters, DomainInstance owningRouteInstance, long stopEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.parameters = parameters;
            this.owningRouteInstance = owningRouteInstance;
            this.stopEntityKey = stopEntityKey;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (Save) of message Save does not match the default value (SaveRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "Save", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class SaveRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public AggregateRootEntity[] objects;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public SaveOptions options;

        public SaveRequest()
        {
        }

        public SaveRequest(SessionHeader SessionHeader, RegionContext regionContext, AggregateRootEntity[] objects, SaveOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.objects = objects;
            this.options = options;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (SetWorkerPassword) of message SetWorkerPassword does not match the default value (SetWorkerPasswordRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SetWorkerPassword", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class SetWorkerPasswordRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long workerEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public string newPassword;

        public SetWorkerPasswordRequest()
        {
        }

        public SetWorkerPasswordRequest(SessionHeader SessionHeader, long workerEntityKey, string newPassword)
        {
            this.SessionHeader = SessionHeader;
            this.workerEntityKey = workerEntityKey;
            this.newPassword = newPassword;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (ApplyCustomExtensions) of message ApplyCustomExtensions does not match the default value (ApplyCustomExtensionsRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "ApplyCustomExtensions", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class ApplyCustomExtensionsRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public CustomEntityMetaData[] objects;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveOptions options;

        public ApplyCustomExtensionsRequest()
        {
        }

        public ApplyCustomExtensionsRequest(SessionHeader SessionHeader, CustomEntityMetaData[] objects, SaveOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.objects = objects;
            this.options = options;
        }
    }

    // CODEGEN: Generating message contract since the wrapper name (DismissJob) of message DismissJob does not match the default value (DismissJobRequest)
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "DismissJob", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public partial class DismissJobRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long entityKey;

        public DismissJobRequest()
        {
        }

        public DismissJobRequest(SessionHeader SessionHeader, long entityKey)
        {
            this.SessionHeader = SessionHeader;
            this.entityKey = entityKey;
        }
    }
}
