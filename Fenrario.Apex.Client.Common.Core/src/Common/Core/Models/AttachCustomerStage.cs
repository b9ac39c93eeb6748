using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "AttachCustomerStage", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum AttachCustomerStage
    {
        [EnumMember]
        Initialization,
        [EnumMember]
        CopyingBackupFile,
        [EnumMember]
        CopyingMapEdits,
        [EnumMember]
        CompressingBackupFile,
        [EnumMember]
        Staging,
        [EnumMember]
        Restoring,
        [EnumMember]
        ScriptingTransfer,
        [EnumMember]
        CreatingTables,
        [EnumMember]
        CopyingData,
        [EnumMember]
        EnablingConstraints,
        [EnumMember]
        UpdatingDatabase,
        [EnumMember]
        DroppingSourceTempDatabase,
        [EnumMember]
        AttachingCustomer
    }
}
