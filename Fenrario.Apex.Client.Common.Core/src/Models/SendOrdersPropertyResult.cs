using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models {
[Serializable]
[DebuggerStepThrough]
[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name = "SendOrdersPropertyResult", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
public class SendOrdersPropertyResult : IExtensibleDataObject
{
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string ErrorType_TypeField;
        [OptionalField]
        private PropertySendOrderTemplate PropertyField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string ErrorType_Type
        {
            get { return ErrorType_TypeField; }
            set { ErrorType_TypeField = value; }
        }

        [DataMember]
        public PropertySendOrderTemplate Property
        {
            get { return PropertyField; }
            set { PropertyField = value; }
        }

        public string ErrorMessage => CreateErrorMessage();

        private string CreateErrorMessage()
        {
            var errorMessage = string.Empty;

            if (Type == ErrorType.InvalidMaskDefaultWasUsed)
            {
                errorMessage = string.Format(ProjectResources.InvalidMaskDefaultWasUsedFormat, Property.Mask);
            }
            else if (Type == ErrorType.ValueWasTruncated)
            {
                errorMessage = string.Format(ProjectResources.ValueWasTruncatedFormat, Property.Length);
            }
            else if (Type == ErrorType.InvalidLayout)
            {
                errorMessage = string.Format(ProjectResources.InvalidLayoutFormat, Property.StartOffSet, Property.Length);
            }

            return errorMessage;
        }

        [DataMember]
        public ErrorType Type
        {
            get
            {
                ErrorType type;
                Enum.TryParse(ErrorType_Type, out type);
                return type;
            }
            set { ErrorType_Type = value.ToString(); }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SendOrdersPropertyResult.ErrorType", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum ErrorType
        {
            [EnumMember]
            InvalidMaskDefaultWasUsed = 0,
            [EnumMember]
            ValueWasTruncated = 1,
            [EnumMember]
            OrderHasDeliveryAndPickupQuantities = 2,
            [EnumMember]
            InvalidLayout = 3,
        }

}
}
