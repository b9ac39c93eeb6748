using System.CodeDom;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FindCustomersParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.FindC" +
        "ustomerUsage")]
    public class FindCustomersParameters : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerUsageFlags CustomerUsageFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MobileDeviceUsageFlags MobileDeviceUsageFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BelbemexOneFeatureUsageFlags BelbemexOneFeatureUsageFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderUsageFlags OrderUsageFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PurchasableModules PurchasedModulesFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteUsageFlags RouteUsageFlagsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerUsageFlags CustomerUsageFlags
        {
            get
            {
                return this.CustomerUsageFlagsField;
            }
            set
            {
                this.CustomerUsageFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MobileDeviceUsageFlags MobileDeviceUsageFlags
        {
            get
            {
                return this.MobileDeviceUsageFlagsField;
            }
            set
            {
                this.MobileDeviceUsageFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BelbemexOneFeatureUsageFlags BelbemexOneFeatureUsageFlags
        {
            get
            {
                return this.BelbemexOneFeatureUsageFlagsField;
            }
            set
            {
                this.BelbemexOneFeatureUsageFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderUsageFlags OrderUsageFlags
        {
            get
            {
                return this.OrderUsageFlagsField;
            }
            set
            {
                this.OrderUsageFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchasableModules PurchasedModulesFlags
        {
            get
            {
                return this.PurchasedModulesFlagsField;
            }
            set
            {
                this.PurchasedModulesFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteUsageFlags RouteUsageFlags
        {
            get
            {
                return this.RouteUsageFlagsField;
            }
            set
            {
                this.RouteUsageFlagsField = value;
            }
        }
    }
}
