using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [KnownType(typeof(MilesAheadTaskCompleteAction))]
    [KnownType(typeof(MilesAheadUpdateWorkflowAction))]
    [KnownType(typeof(DetailItemVerificationAction))]
    [KnownType(typeof(StopManipulationAction))]
	[KnownType(typeof(DepartStopAction))]
    [KnownType(typeof(GeocodeStopAction))]
    [KnownType(typeof(ReserviceStopAction))]
    [KnownType(typeof(ServiceStopAction))]
    [KnownType(typeof(ArriveStopAction))]
    [KnownType(typeof(StopSignatureAction))]
    public class StopBasedActionDto : MobileDeviceAction
    {
        [OptionalField]
        private Stop.Identity StopKeyField;

        #region Serailzation

        [DataMember(IsRequired = false)]
        public Stop.Identity StopKey
        {
            get { return this.StopKeyField; }
            set { this.StopKeyField = value; }
        }

        #endregion // Serailzation
    }
}
