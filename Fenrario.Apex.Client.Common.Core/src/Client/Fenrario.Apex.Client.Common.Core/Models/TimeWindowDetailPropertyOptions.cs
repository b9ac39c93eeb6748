namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Namespace Imports

        using System;
        using System.CodeDom.Compiler;
        using System.Diagnostics;
        using System.Runtime.Serialization;

    #endregion // Namespace Imports

    /// <summary>
    /// Defines a set of <c>bool</c> options to indicate which instance properties to include when serializing a(n) <see cref="TimeWindowDetail" /> instance.
    /// </summary>
    /// <remarks>
    /// This class is generated code.
    /// Don't make changes to this class, ever.
    /// </remarks>
    [DataContract(Name = "TimeWindowDetailPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(ServiceWindowDetailPropertyOptions))]
    [KnownType(typeof(OrderClassifiedServiceWindowDetailPropertyOptions))]
    [KnownType(typeof(OpenCloseDetailPropertyOptions))]
    [KnownType(typeof(OrderClassifiedOpenCloseDetailPropertyOptions))]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    public class TimeWindowDetailPropertyOptions : DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool DailyTimePeriodField;

        /// <summary>
        /// Gets or sets the <c>DailyTimePeriod</c> property options.
        /// </summary>
        [DataMember]
        public bool DailyTimePeriod
        {
            get { return this.DailyTimePeriodField; }
            set { this.DailyTimePeriodField = value; }
        }
    }
}
