namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "EntityImportTemplatePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityImportTemplatePropertyOptions : EntityTransferTemplatePropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeleteErrorLogAfterField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreFirstLinesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreLastLinesField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportErrorMode_ErrorModeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasurementOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyImportTemplatePropertyOptions PropertiesOptionsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SheetNameField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_TimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeleteErrorLogAfter
        {
            get
            {
                return this.DeleteErrorLogAfterField;
            }
            set
            {
                this.DeleteErrorLogAfterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreFirstLines
        {
            get
            {
                return this.IgnoreFirstLinesField;
            }
            set
            {
                this.IgnoreFirstLinesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreLastLines
        {
            get
            {
                return this.IgnoreLastLinesField;
            }
            set
            {
                this.IgnoreLastLinesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportErrorMode_ErrorMode
        {
            get
            {
                return this.ImportErrorMode_ErrorModeField;
            }
            set
            {
                this.ImportErrorMode_ErrorModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MeasurementOptions
        {
            get
            {
                return this.MeasurementOptionsField;
            }
            set
            {
                this.MeasurementOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyImportTemplatePropertyOptions PropertiesOptions
        {
            get
            {
                return this.PropertiesOptionsField;
            }
            set
            {
                this.PropertiesOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SheetName
        {
            get
            {
                return this.SheetNameField;
            }
            set
            {
                this.SheetNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZoneField;
            }
            set
            {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorMode
        {
            get
            {
                return this.ImportErrorMode_ErrorMode;
            }
            set
            {
                this.ImportErrorMode_ErrorMode = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZone;
            }
            set
            {
                this.WorldTimeZone_TimeZone = value;
            }
        }
    }
}
