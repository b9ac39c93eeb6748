using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PropertyImportTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class PropertyImportTemplate : PropertyTransferTemplate
    {
        [OptionalField]
        private string ConstantTextField;

        [OptionalField]
        private string ImportCaseOperation_CaseOperationField;

        [OptionalField]
        private string ImportConstantOperation_ConstantOperationField;

        [DataMember]
        public string ConstantText
        {
            get { return ConstantTextField; }
            set { ConstantTextField = value; }
        }

        [DataMember]
        public string ImportCaseOperation_CaseOperation
        {
            get { return ImportCaseOperation_CaseOperationField; }
            set { ImportCaseOperation_CaseOperationField = value; }
        }

        [DataMember]
        public string ImportConstantOperation_ConstantOperation
        {
            get { return ImportConstantOperation_ConstantOperationField; }
            set { ImportConstantOperation_ConstantOperationField = value; }
        }

        [DataMember]
        public ImportCaseOperation CaseOperation
        {
            get
            {
                Enum.TryParse(ImportCaseOperation_CaseOperation,out ImportCaseOperation val);
                return val;
            }

            set
            {
                ImportCaseOperation_CaseOperation = value.ToString();
            }
        }

        [DataMember]
        public ImportConstantOperation ConstantOperation
        {
            get
            {
                Enum.TryParse(ImportConstantOperation_ConstantOperation, out ImportConstantOperation val);
                return val;
            }

            set
            {
                ImportConstantOperation_ConstantOperation = value.ToString();
            }
        }
    }
}
