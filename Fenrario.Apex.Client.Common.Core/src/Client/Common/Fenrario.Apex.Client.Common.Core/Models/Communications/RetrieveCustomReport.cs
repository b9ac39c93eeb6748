namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Namespace = "http://fenrario.com/apex/", Name = "RetrieveCustomReport")]
    public class RetrieveCustomReport : IExtensibleDataObject
    {
        #region Private Variables

        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private long entityKeyField;
        [OptionalField]
        private long customerEntityKeyField;
        [OptionalField]
        private Models.ReportPropertyOptions reportOptionsField;

        #endregion

        #region Properties
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public long entityKey
        {
            get
            {
                return this.entityKeyField;
            }
            set
            {
                this.entityKeyField = value;
            }
        }

        [DataMember(Order = 1)]
        public long customerEntityKey
        {
            get
            {
                return this.customerEntityKeyField;
            }
            set
            {
                this.customerEntityKeyField = value;
            }
        }

        [DataMember(Order = 2)]
        public Models.ReportPropertyOptions reportOptions
        {
            get
            {
                return this.reportOptionsField;
            }
            set
            {
                this.reportOptionsField = value;
            }
        }

        #endregion
    }
}
