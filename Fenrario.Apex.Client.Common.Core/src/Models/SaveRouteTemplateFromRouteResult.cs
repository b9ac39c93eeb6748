using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
[Serializable]
[DebuggerStepThrough]
[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
[DataContract(Name = "SaveRouteTemplateFromRouteResult", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
public class SaveRouteTemplateFromRouteResult : IExtensibleDataObject
{
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private SaveErrorInfo ErrorField;
        [OptionalField]
        private string OperationResult_ResultField;
        [OptionalField]
        private long RouteEntityKeyField;
        [OptionalField]
        private RouteTemplate RouteTemplateField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public SaveErrorInfo Error
        {
            get { return ErrorField; }
            set { ErrorField = value; }
        }

        [DataMember]
        public string OperationResult_Result
        {
            get { return OperationResult_ResultField; }
            set { OperationResult_ResultField = value; }
        }

        [DataMember]
        public long RouteEntityKey
        {
            get { return RouteEntityKeyField; }
            set { RouteEntityKeyField = value; }
        }

        [DataMember]
        public RouteTemplate RouteTemplate
        {
            get { return RouteTemplateField; }
            set { RouteTemplateField = value; }
        }

        [DataMember]
        public OperationResult Result
        {
            get
            {
                OperationResult result;
                Enum.TryParse(OperationResult_Result, out result);
                return result;
            }
            set { OperationResult_Result = value.ToString(); }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "SaveRouteTemplateFromRouteResult.OperationResult", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
        public enum OperationResult
        {
            [EnumMember]
            Created = 0,
            [EnumMember]
            Updated = 1,
            [EnumMember]
            Error = 2,
        }
    }
}
