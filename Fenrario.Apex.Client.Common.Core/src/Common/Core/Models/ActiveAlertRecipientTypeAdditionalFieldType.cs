using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ActiveAlertRecipientTypeAdditionalFieldType", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public enum ActiveAlertRecipientTypeAdditionalFieldType
    {
        [EnumMember]
        CustomLocationProperty,
        [EnumMember]
        CustomOrderProperty,
        [EnumMember]
        StandardInstructions,
        [EnumMember]
        SpecialInstructions,
        [EnumMember]
        PlannedDeliveryQuantities,
        [EnumMember]
        DeliveryQuantities,
        [EnumMember]
        PlannedPickupQuantities,
        [EnumMember]
        PickupQuantities,
        [EnumMember]
        AddressLine1,
        [EnumMember]
        AddressLine2,
        [EnumMember]
        CrossStreet,
        [EnumMember]
        PostalCode
    }
}
