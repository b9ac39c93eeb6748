namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ComponentModel;
    
    using Fenrario.Apex.Client.Common.Core.Models;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ScheduleEquipmentMaintenance", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class ScheduleEquipmentMaintenanceRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ScheduleEquipmentMaintenanceArgs[] scheduleParameters;
        
        public ScheduleEquipmentMaintenanceRequest()
        {
        }
        
        public ScheduleEquipmentMaintenanceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ScheduleEquipmentMaintenanceArgs[] scheduleParameters)
        {
            this.SessionHeader = SessionHeader;
            this.scheduleParameters = scheduleParameters;
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateEquipmentService", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateEquipmentServiceRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveEquipmentServiceArgs saveEquipmentServiceArgs;
        
        public CreateEquipmentServiceRequest()
        {
        }
        
        public CreateEquipmentServiceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SaveEquipmentServiceArgs saveEquipmentServiceArgs)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.saveEquipmentServiceArgs = saveEquipmentServiceArgs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateEquipmentService", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateEquipmentServiceRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveEquipmentServiceArgs saveEquipmentServiceArgs;
        
        public UpdateEquipmentServiceRequest()
        {
        }
        
        public UpdateEquipmentServiceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SaveEquipmentServiceArgs saveEquipmentServiceArgs)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.saveEquipmentServiceArgs = saveEquipmentServiceArgs;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteEquipmentService", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class DeleteEquipmentServiceRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long equipmentServiceEntityKey;
        
        public DeleteEquipmentServiceRequest()
        {
        }
        
        public DeleteEquipmentServiceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long equipmentServiceEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.equipmentServiceEntityKey = equipmentServiceEntityKey;
        }
    }

    #region Move Strategic Stops methods

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStrategicStopsToBestPosition", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class MoveStrategicStopsToBestPositionRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placementDto;
        
        public MoveStrategicStopsToBestPositionRequest()
        {
        }
        
        public MoveStrategicStopsToBestPositionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters, Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placementDto)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.moveStrategicStopsParameters = moveStrategicStopsParameters;
            this.placementDto = placementDto;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveStrategicStops", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class MoveStrategicStopsRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.Placement placementDto;
        
        public MoveStrategicStopsRequest()
        {
        }
        
        public MoveStrategicStopsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.MoveStrategicStopsParameters moveStrategicStopsParameters, Fenrario.Apex.Client.Common.Core.Models.Placement placementDto)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.moveStrategicStopsParameters = moveStrategicStopsParameters;
            this.placementDto = placementDto;
        }
    }
    #endregion
}
