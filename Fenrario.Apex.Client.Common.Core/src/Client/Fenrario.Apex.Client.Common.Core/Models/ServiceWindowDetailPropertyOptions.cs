namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Namespace Imports

        using System;
        using System.CodeDom.Compiler;
        using System.Diagnostics;
        using System.Runtime.Serialization;

    #endregion // Namespace Imports

    /// <summary>
    /// Defines a set of <c>bool</c> options to indicate which instance properties to include when serializing a(n) <see cref="ServiceWindowDetail" /> instance.
    /// </summary>
    /// <remarks>
    /// This class is generated code.
    /// Don't make changes to this class, ever.
    /// </remarks>
    [DataContract(Name = "ServiceWindowDetailPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(OrderClassifiedServiceWindowDetailPropertyOptions))]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    public class ServiceWindowDetailPropertyOptions : TimeWindowDetailPropertyOptions
    {
        [OptionalField]
        private bool RequiresMultipleWorkersField;

        /// <summary>
        /// Gets or sets the <c>RequiresMultipleWorkers</c> property options.
        /// </summary>
        [DataMember]
        public bool RequiresMultipleWorkers
        {
            get { return this.RequiresMultipleWorkersField; }
            set { this.RequiresMultipleWorkersField = value; }
        }        
    }
}
