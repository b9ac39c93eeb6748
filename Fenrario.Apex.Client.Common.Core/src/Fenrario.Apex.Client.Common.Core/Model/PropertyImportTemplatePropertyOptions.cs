namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "PropertyImportTemplatePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class PropertyImportTemplatePropertyOptions : PropertyTransferTemplatePropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConstantTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportCaseOperation_CaseOperationField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportConstantOperation_ConstantOperationField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TrimOperationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConstantText
        {
            get
            {
                return this.ConstantTextField;
            }
            set
            {
                this.ConstantTextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportCaseOperation_CaseOperation
        {
            get
            {
                return this.ImportCaseOperation_CaseOperationField;
            }
            set
            {
                this.ImportCaseOperation_CaseOperationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportConstantOperation_ConstantOperation
        {
            get
            {
                return this.ImportConstantOperation_ConstantOperationField;
            }
            set
            {
                this.ImportConstantOperation_ConstantOperationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TrimOperation
        {
            get
            {
                return this.TrimOperationField;
            }
            set
            {
                this.TrimOperationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CaseOperation
        {
            get
            {
                return this.ImportCaseOperation_CaseOperation;
            }
            set
            {
                this.ImportCaseOperation_CaseOperation = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConstantOperation
        {
            get
            {
                return this.ImportConstantOperation_ConstantOperation;
            }
            set
            {
                this.ImportConstantOperation_ConstantOperation = value;
            }
        }
    }
}
