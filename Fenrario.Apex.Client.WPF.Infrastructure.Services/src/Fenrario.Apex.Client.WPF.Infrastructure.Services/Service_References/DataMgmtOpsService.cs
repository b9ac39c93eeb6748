namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    using Fenrario.Apex.Client.Common.Core.Models;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignDataWarehouseHierarchyToOpUnits", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class AssignDataWarehouseHierarchyToOpUnitsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.AssignDataWarehouseHierarchyToOpUnitsOptions options;
        
        public AssignDataWarehouseHierarchyToOpUnitsRequest() {
        }
        
        public AssignDataWarehouseHierarchyToOpUnitsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AssignDataWarehouseHierarchyToOpUnitsOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateDataWarehouseSampleData", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class GenerateDataWarehouseSampleDataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public int numDaysData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string startDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public int routesPerDay;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public int stopsPerRoute;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=4)]
        public bool useOperationalHierarchy;
        
        public GenerateDataWarehouseSampleDataRequest() {
        }
        
        public GenerateDataWarehouseSampleDataRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, int numDaysData, string startDate, int routesPerDay, int stopsPerRoute, bool useOperationalHierarchy) {
            this.SessionHeader = SessionHeader;
            this.numDaysData = numDaysData;
            this.startDate = startDate;
            this.routesPerDay = routesPerDay;
            this.stopsPerRoute = stopsPerRoute;
            this.useOperationalHierarchy = useOperationalHierarchy;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateSampleDataForDataWarehouse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class GenerateSampleDataForDataWarehouseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SampleDataGeneratorParameters parameters;
        
        public GenerateSampleDataForDataWarehouseRequest() {
        }
        
        public GenerateSampleDataForDataWarehouseRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SampleDataGeneratorParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
}
