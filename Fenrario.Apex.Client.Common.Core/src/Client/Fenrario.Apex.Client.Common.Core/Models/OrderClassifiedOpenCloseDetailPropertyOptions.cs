namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Namespace Imports

        using System;
        using System.CodeDom.Compiler;
        using System.Diagnostics;
        using System.Runtime.Serialization;

    #endregion // Namespace Imports

    /// <summary>
    /// Defines a set of <c>bool</c> options to indicate which instance properties to include when serializing a(n) <see cref="OrderClassifiedOpenCloseDetail" /> instance.
    /// </summary>
    /// <remarks>
    /// This class is generated code.
    /// Don't make changes to this class, ever.
    /// </remarks>
    [DataContract(Name = "OrderClassifiedOpenCloseDetailPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    public class OrderClassifiedOpenCloseDetailPropertyOptions : OpenCloseDetailPropertyOptions
    {
        [OptionalField]
        private bool ForceSaveField;
        [OptionalField]
        private bool OrderClassDescriptionField;
        [OptionalField]
        private bool OrderClassEntityKeyField;
        [OptionalField]
        private bool OrderClassIdentifierField;

        /// <summary>
        /// Gets or sets the <c>ForceSave</c> property options.
        /// </summary>
        [DataMember]
        public bool ForceSave
        {
            get { return this.ForceSaveField; }
            set { this.ForceSaveField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OrderClassDescription</c> property options.
        /// </summary>
        [DataMember]
        public bool OrderClassDescription
        {
            get { return this.OrderClassDescriptionField; }
            set { this.OrderClassDescriptionField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OrderClassEntityKey</c> property options.
        /// </summary>
        [DataMember]
        public bool OrderClassEntityKey
        {
            get { return this.OrderClassEntityKeyField; }
            set { this.OrderClassEntityKeyField = value; }
        }
        
        /// <summary>
        /// Gets or sets the <c>OrderClassIdentifier</c> property options.
        /// </summary>
        [DataMember]
        public bool OrderClassIdentifier
        {
            get { return this.OrderClassIdentifierField; }
            set { this.OrderClassIdentifierField = value; }
        }
    }
}
