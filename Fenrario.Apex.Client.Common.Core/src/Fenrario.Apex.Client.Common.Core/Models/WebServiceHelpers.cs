using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Plan.svc Service Reference
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "GenerateDataWarehouseSampleData", Namespace = "http://fenrario.com/apex/"), Serializable, DebuggerStepThrough]
    public class GenerateDataWarehouseSampleData : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private int numDaysDataField;

        [OptionalField]
        private string startDateField;

        [OptionalField]
        private int routesPerDayField;

        [OptionalField]
        private int stopsPerRouteField;

        [OptionalField]
        private bool useOperationalHierarchyField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value;}
        }

        [DataMember()]
        public int numDaysData
        {
            get { return numDaysDataField; }
            set { numDaysDataField = value; }
        }

        [DataMember()]
        public string startDate
        {
            get { return startDateField; }
            set { startDateField = value; }
        }

        [DataMember(Order=2)]
        public int routesPerDay
        {
            get { return routesPerDayField; }
            set { routesPerDayField = value; }
        }

        [DataMember(Order=3)]
        public int stopsPerRoute
        {
            get { return stopsPerRouteField; }
            set { stopsPerRouteField = value; }
        }

        [DataMember(Order=4)]
        public bool useOperationalHierarchy
        {
            get { return useOperationalHierarchyField; }
            set { useOperationalHierarchyField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "ReallocateStopsPlacement", Namespace = "http://fenrario.com/apex/"), Serializable, DebuggerStepThrough]
    public class ReallocateStopsPlacement1 : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private RegionContext contextField;

        [OptionalField]
        private DomainInstance owningRouteInstanceField;

        [OptionalField]
        private ReallocateStopsPlacement[] stopReallocationsField;

        [OptionalField]
        private RouteRetrievalOptions[] retrievalOptionsField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value;}
        }

        [DataMember()]
        public RegionContext context
        {
            get { return contextField; }
            set { contextField = value; }
        }

        [DataMember()]
        public DomainInstance owningRouteInstance
        {
            get { return owningRouteInstanceField; }
            set { owningRouteInstanceField = value; }
        }

        [DataMember()]
        public ReallocateStopsPlacement[] stopReallocations
        {
            get { return stopReallocationsField; }
            set { stopReallocationsField = value; }
        }

        [DataMember(Order=3)]
        public RouteRetrievalOptions[] retrievalOptions
        {
            get { return retrievalOptionsField; }
            set { retrievalOptionsField = value; }
        }
    }
    #endregion

    #region Workflow.svc Service Reference
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "UpdateStopWorkflowStopTypeIdentifier", Namespace = "http://fenrario.com/apex/"), Serializable, DebuggerStepThrough]
    public class UpdateStopWorkflowStopTypeIdentifier : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private RegionContext contextField;

        [OptionalField]
        private DomainInstance routeInstanceField;

        [OptionalField]
        private string workflowStopTypeIdentifierField;

        [OptionalField]
        private long[] stopEntityKeysField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value;}
        }

        [DataMember()]
        public RegionContext context
        {
            get { return contextField; }
            set { contextField = value; }
        }

        [DataMember()]
        public DomainInstance routeInstance
        {
            get { return routeInstanceField; }
            set { routeInstanceField = value; }
        }

        [DataMember()]
        public string workflowStopTypeIdentifier
        {
            get { return workflowStopTypeIdentifierField; }
            set { workflowStopTypeIdentifierField = value; }
        }

        [DataMember(Order=3)]
        public long[] stopEntityKeys
        {
            get { return stopEntityKeysField; }
            set { stopEntityKeysField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "UpdateStopWorkflowExtensions", Namespace = "http://fenrario.com/apex/"), Serializable, DebuggerStepThrough]
    public class UpdateStopWorkflowExtensions : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private RegionContext contextField;

        [OptionalField]
        private DomainInstance routeInstanceField;

        [OptionalField]
        private long[] stopEntityKeysField;

        [OptionalField]
        private WorkflowExtension[] workflowExtensionsField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value;}
        }

        [DataMember()]
        public RegionContext context
        {
            get { return contextField; }
            set { contextField = value; }
        }

        [DataMember()]
        public DomainInstance routeInstance
        {
            get { return routeInstanceField; }
            set { routeInstanceField = value; }
        }

        [DataMember()]
        public long[] stopEntityKeys
        {
            get { return stopEntityKeysField; }
            set { stopEntityKeysField = value; }
        }

        [DataMember()]
        public WorkflowExtension[] workflowExtensions
        {
            get { return workflowExtensionsField; }
            set { workflowExtensionsField = value; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "UpdateStopTimes", Namespace = "http://fenrario.com/apex/"), Serializable, DebuggerStepThrough]
    public class UpdateStopTimes : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private RegionContext regionContextField;

        [OptionalField]
        private long routeEntityKeyField;

        [OptionalField]
        private long stopEntityKeyField;

        [OptionalField]
        private System.Nullable<System.DateTime> newArriveTimeField;

        [OptionalField]
        private System.Nullable<System.DateTime> newDepartureTimeField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value;}
        }

        [DataMember()]
        public RegionContext regionContext
        {
            get { return regionContextField; }
            set { regionContextField = value; }
        }

        [DataMember()]
        public long routeEntityKey
        {
            get { return routeEntityKeyField; }
            set { routeEntityKeyField = value; }
        }

        [DataMember()]
        public long stopEntityKey
        {
            get { return stopEntityKeyField; }
            set { stopEntityKeyField = value; }
        }

        [DataMember(Order=3)]
        public System.Nullable<System.DateTime> newArriveTime
        {
            get { return newArriveTimeField; }
            set { newArriveTimeField = value; }
        }

        [DataMember(Order=4)]
        public System.Nullable<System.DateTime> newDepartureTime
        {
            get { return newDepartureTimeField; }
            set { newDepartureTimeField = value; }
        }
    }
    #endregion

    #region Shipping.svc Service Reference
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "SaveOrders", Namespace = "http://fenrario.com/apex/"), Serializable, DebuggerStepThrough]
    public class SaveOrders : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private RegionContext regionContextField;

        [OptionalField]
        private OrderBaseSpec[] orderSpecDtosField;

        [OptionalField]
        private SaveOptions optionsField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value;}
        }

        [DataMember()]
        public RegionContext regionContext
        {
            get { return regionContextField; }
            set { regionContextField = value; }
        }

        [DataMember(Order=1)]
        public OrderBaseSpec[] orderSpecDtos
        {
            get { return orderSpecDtosField; }
            set { orderSpecDtosField = value; }
        }

        [DataMember(Order=2)]
        public SaveOptions options
        {
            get { return optionsField; }
            set { optionsField = value; }
        }
    }
    #endregion
}
