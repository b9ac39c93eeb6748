namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Namespace Imports

        using System;
        using System.CodeDom.Compiler;
        using System.Diagnostics;
        using System.Runtime.Serialization;

    #endregion // Namespace Imports

    /// <summary>
    /// Defines a set of <c>bool</c> options to indicate which instance properties to include when serializing a(n) <see cref="OpenCloseDetail" /> instance.
    /// </summary>
    /// <remarks>
    /// This class is generated code.
    /// Don't make changes to this class, ever.
    /// </remarks>
    [DataContract(Name = "OpenCloseDetailPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(OrderClassifiedOpenCloseDetailPropertyOptions))]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    public class OpenCloseDetailPropertyOptions : TimeWindowDetailPropertyOptions
    {
    }
}
