namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EntityExportTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EntitySendOrderTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EntityImportTemplatePropertyOptions))]
    [System.Runtime.Serialization.DataContractAttribute(Name = "EntityTransferTemplatePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityTransferTemplatePropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefaultFileNameField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DefaultFilePathField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DelimiterField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreprocessorField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PropertiesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransferFileType_FileTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TreatIndexedListAliasAsChildField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultFileName
        {
            get
            {
                return this.DefaultFileNameField;
            }
            set
            {
                this.DefaultFileNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultFilePath
        {
            get
            {
                return this.DefaultFilePathField;
            }
            set
            {
                this.DefaultFilePathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Delimiter
        {
            get
            {
                return this.DelimiterField;
            }
            set
            {
                this.DelimiterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Preprocessor
        {
            get
            {
                return this.PreprocessorField;
            }
            set
            {
                this.PreprocessorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Properties
        {
            get
            {
                return this.PropertiesField;
            }
            set
            {
                this.PropertiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransferFileType_FileType
        {
            get
            {
                return this.TransferFileType_FileTypeField;
            }
            set
            {
                this.TransferFileType_FileTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TreatIndexedListAliasAsChild
        {
            get
            {
                return this.TreatIndexedListAliasAsChildField;
            }
            set
            {
                this.TreatIndexedListAliasAsChildField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FileType
        {
            get
            {
                return this.TransferFileType_FileType;
            }
            set
            {
                this.TransferFileType_FileType = value;
            }
        }
    }
}
