using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CreateCellsFromRoutesOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class CreateCellsFromRoutesOptions : DataTransferObject
    {
        [OptionalField]
        private bool AddCellsToCellSetField;
        [OptionalField]
        private bool CreateNewCellSetField;
        [OptionalField]
        private long ExistingCellSetEntityKeyField;
        [OptionalField]
        private string NewCellSetIDField;
        [OptionalField]
        private bool SetColorField;
        [OptionalField]
        private bool SetDeliveryDaysField;
        [OptionalField]
        private bool SetDescriptionField;
        [OptionalField]
        private bool SetEquipmentField;
        [OptionalField]
        private bool SetMaxTimeField;
        [OptionalField]
        private bool SetMaxTravelTimeField;
        [OptionalField]
        private bool SetPreferredTimeField;
        [OptionalField]
        private bool SetStartTimeField;
        [OptionalField]
        private bool SetWorkerField;
        [OptionalField]
        private bool SetWorkerEquipmentField;

        public CreateCellsFromRoutesOptions()
        {

        }

        [DataMember]
        public bool AddCellsToCellSet { get { return AddCellsToCellSetField; } set { AddCellsToCellSetField = value; } }

        [DataMember]
        public bool CreateNewCellSet { get { return CreateNewCellSetField; } set { CreateNewCellSetField = value; } }

        [DataMember]
        public long ExistingCellSetEntityKey { get { return ExistingCellSetEntityKeyField; } set { ExistingCellSetEntityKeyField = value; } }

        [DataMember]
        public string NewCellSetID { get { return NewCellSetIDField; } set { NewCellSetIDField = value; } }

        [DataMember]
        public bool SetColor { get { return SetColorField; } set { SetColorField = value; } }

        [DataMember]
        public bool SetDeliveryDays { get { return SetDeliveryDaysField; } set { SetDeliveryDaysField = value; } }

        [DataMember]
        public bool SetDescription { get { return SetDescriptionField; } set { SetDescriptionField = value; } }

        [DataMember]
        public bool SetEquipment { get { return SetEquipmentField; } set { SetEquipmentField = value; } }

        [DataMember]
        public bool SetMaxTime { get { return SetMaxTimeField; } set { SetMaxTimeField = value; } }

        [DataMember]
        public bool SetMaxTravelTime { get { return SetMaxTravelTimeField; } set { SetMaxTravelTimeField = value; } }

        [DataMember]
        public bool SetPreferredTime { get { return SetPreferredTimeField; } set { SetPreferredTimeField = value; } }

        [DataMember]
        public bool SetStartTime { get { return SetStartTimeField; } set { SetStartTimeField = value; } }

        [DataMember]
        public bool SetWorker { get { return SetWorkerField; } set { SetWorkerField = value; } }

        [DataMember]
        public bool SetWorkerEquipment { get { return SetWorkerEquipmentField; } set { SetWorkerEquipmentField = value; } }
    }
}
