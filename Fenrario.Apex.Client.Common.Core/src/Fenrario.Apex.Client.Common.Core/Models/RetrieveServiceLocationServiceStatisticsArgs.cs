using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Helper to specify criteria for getting service location stats.
    /// </summary>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RetrieveServiceLocationServiceStatisticsArgs", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RetrieveServiceLocationServiceStatisticsArgs : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        [System.Runtime.Serialization.OptionalField]
        private SimpleExpressionBase expressionField;
        [System.Runtime.Serialization.OptionalField]
        private string maxServiceStartDateField;
        [System.Runtime.Serialization.OptionalField]
        private string minServiceStartDateField;
        [System.Runtime.Serialization.OptionalField]
        private long[] serviceLocationEntityKeysField;

        /// <summary>
        /// Specifies the service locations expression for which to get service location service statistics.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SimpleExpressionBase Expression
        {
            get
            {
                return this.expressionField;
            }
            set
            {
                this.expressionField = value;
            }
        }

        /// <summary>
        /// Specifies the end date in string format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaxServiceStartDate
        {
            get
            {
                return this.maxServiceStartDateField;
            }
            set
            {
                this.maxServiceStartDateField = value;
            }
        }

        /// <summary>
        /// Specifies the start date in string format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MinServiceStartDate
        {
            get
            {
                return this.minServiceStartDateField;
            }
            set
            {
                this.minServiceStartDateField = value;
            }
        }

        /// <summary>
        /// Specifies the array of service location keys.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] ServiceLocationEntityKeys
        {
            get
            {
                return this.serviceLocationEntityKeysField;
            }
            set
            {
                this.serviceLocationEntityKeysField = value;
            }
        }

        [NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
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
    }
}
