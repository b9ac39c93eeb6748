namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssociateEquipmentAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
        "tracts")]
    public class AssociateEquipmentAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AssociatedEquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long PowerUnitEquipmentEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AssociatedEquipmentEntityKey
        {
            get
            {
                return this.AssociatedEquipmentEntityKeyField;
            }
            set
            {
                this.AssociatedEquipmentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PowerUnitEquipmentEntityKey
        {
            get
            {
                return this.PowerUnitEquipmentEntityKeyField;
            }
            set
            {
                this.PowerUnitEquipmentEntityKeyField = value;
            }
        }
    }
}
