using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    ///     Defines an action when the worker logs on/off.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    public class NavClientWorkerChangedAction : NavClientAction
    {
        /// <summary>
        ///     System.Boolean Defines the On Duty status of the worker.
        /// </summary>
        [OptionalField]
        private bool IsLoggedOnField;

        /// <summary>
        ///     System.String The WorkerId of the worker.
        /// </summary>
        [OptionalField]
        private string WorkerIdField;

        /// <summary>
        ///     System.Boolean Defines the On Duty status of the worker.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsLoggedOn
        {
            get { return IsLoggedOnField; }
            set { IsLoggedOnField = value; }
        }

        /// <summary>
        ///     System.String The WorkerId of the worker.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string WorkerId
        {
            get { return WorkerIdField; }
            set { WorkerIdField = value; }
        }
    }
}
