using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ConfigureAdvancedLogging", WrapperNamespace = "http://fenrario.com/apex/",
                     IsWrapped = true)]
    public class ConfigureAdvancedLoggingRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public AdvancedLoggingOptions options;

        public ConfigureAdvancedLoggingRequest()
        {
        }

        public ConfigureAdvancedLoggingRequest(SessionHeader SessionHeader, AdvancedLoggingOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateServiceTime", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateServiceTimeRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public UpdateServiceTimeParameters parameters;

        public UpdateServiceTimeRequest()
        {
        }

        public UpdateServiceTimeRequest(SessionHeader SessionHeader, RegionContext context, UpdateServiceTimeParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ReportClientStatistics", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ReportClientStatisticsRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public string date;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public ClientStatistics clientStatistics;

        public ReportClientStatisticsRequest()
        {
        }

        public ReportClientStatisticsRequest(SessionHeader SessionHeader, RegionContext context, string date, ClientStatistics clientStatistics)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.date = date;
            this.clientStatistics = clientStatistics;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class CreateRoutesRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public CreateRouteArgs[] parameters;

        public CreateRoutesRequest()
        {
        }

        public CreateRoutesRequest(SessionHeader SessionHeader, RegionContext context, CreateRouteArgs[] parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateStaticRoutesFromTemplateSetWithSessionKey", WrapperNamespace = "http://fenrario.com/apex/",
                     IsWrapped = true)]
    public class CreateStaticRoutesFromTemplateSetWithSessionKeyRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long[] routeTemplateSetKey;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public long sessionKey;

        public CreateStaticRoutesFromTemplateSetWithSessionKeyRequest()
        {
        }

        public CreateStaticRoutesFromTemplateSetWithSessionKeyRequest(SessionHeader SessionHeader, RegionContext context,
                                                                      long[] routeTemplateSetKey, long sessionKey)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateSetKey = routeTemplateSetKey;
            this.sessionKey = sessionKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateStaticRoutesFromTemplateSetWithSessionDate", WrapperNamespace = "http://fenrario.com/apex/",
                     IsWrapped = true)]
    public class CreateStaticRoutesFromTemplateSetWithSessionDateRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long[] routeTemplateSetKey;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public string sessionDate;

        public CreateStaticRoutesFromTemplateSetWithSessionDateRequest()
        {
        }

        public CreateStaticRoutesFromTemplateSetWithSessionDateRequest(SessionHeader SessionHeader, RegionContext context,
                                                                       long[] routeTemplateSetKey, string sessionDate)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateSetKey = routeTemplateSetKey;
            this.sessionDate = sessionDate;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ShutdownEquipment", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ShutdownEquipmentRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long equipmentEntityKey;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public bool triggerDerate;

        public ShutdownEquipmentRequest()
        {
        }

        public ShutdownEquipmentRequest(SessionHeader SessionHeader, RegionContext context, long equipmentEntityKey, bool triggerDerate)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.equipmentEntityKey = equipmentEntityKey;
            this.triggerDerate = triggerDerate;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ClearIgnitionKillSwitchState", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ClearIgnitionKillSwitchStateRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long equipmentEntityKey;

        public ClearIgnitionKillSwitchStateRequest()
        {
        }

        public ClearIgnitionKillSwitchStateRequest(SessionHeader SessionHeader, RegionContext context, long equipmentEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.equipmentEntityKey = equipmentEntityKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ReEnableEquipment", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ReEnableEquipmentRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long equipmentEntityKey;

        public ReEnableEquipmentRequest()
        {
        }

        public ReEnableEquipmentRequest(SessionHeader SessionHeader, RegionContext context, long equipmentEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.equipmentEntityKey = equipmentEntityKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ClearEquipmentPanicButton", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class ClearEquipmentPanicButtonRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long equipmentEntityKey;

        public ClearEquipmentPanicButtonRequest()
        {
        }

        public ClearEquipmentPanicButtonRequest(SessionHeader SessionHeader, RegionContext regionContext, long equipmentEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.equipmentEntityKey = equipmentEntityKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "DoorLock", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class DoorLockRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public long equipmentEntityKey;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long userEntityKey;

        public DoorLockRequest()
        {
        }

        public DoorLockRequest(SessionHeader SessionHeader, long equipmentEntityKey, long userEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.equipmentEntityKey = equipmentEntityKey;
            this.userEntityKey = userEntityKey;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UploadDiagnosticsInformation", WrapperNamespace = "http://fenrario.com/apex/",
                     IsWrapped = true)]
    public class UploadDiagnosticsInformationRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public ClientDiagnosticsInformation diagnosticsInformation;

        public UploadDiagnosticsInformationRequest()
        {
        }

        public UploadDiagnosticsInformationRequest(SessionHeader SessionHeader, ClientDiagnosticsInformation diagnosticsInformation)
        {
            this.SessionHeader = SessionHeader;
            this.diagnosticsInformation = diagnosticsInformation;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrieveClientLogList", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveClientLogListRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public System.DateTime starDateTime;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public System.DateTime endDateTime;

        public RetrieveClientLogListRequest()
        {
        }

        public RetrieveClientLogListRequest(SessionHeader SessionHeader, System.DateTime starDateTime, System.DateTime endDateTime)
        {
            this.SessionHeader = SessionHeader;
            this.starDateTime = starDateTime;
            this.endDateTime = endDateTime;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "GetMergedClientLogFile", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class GetMergedClientLogFileRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public string[] fileNames;

        public GetMergedClientLogFileRequest()
        {
        }

        public GetMergedClientLogFileRequest(SessionHeader SessionHeader, string[] fileNames)
        {
            this.SessionHeader = SessionHeader;
            this.fileNames = fileNames;
        }
    }
}
