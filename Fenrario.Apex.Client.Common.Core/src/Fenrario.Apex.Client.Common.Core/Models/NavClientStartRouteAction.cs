using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    ///     Defines a NavClient Action to start a route.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    public class NavClientStartRouteAction : NavClientAction
    {
        /// <summary>
        ///     System.Int64 The entity key of the route to start.
        /// </summary>
        [OptionalField]
        private long RouteEntityKeyField;

        #region Serailzation

        /// <summary>
        ///     System.Int64 The entity key of the route to start.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long RouteEntityKey
        {
            get { return RouteEntityKeyField; }
            set { RouteEntityKeyField = value; }
        }

        #endregion // Serailzation
    }
}
