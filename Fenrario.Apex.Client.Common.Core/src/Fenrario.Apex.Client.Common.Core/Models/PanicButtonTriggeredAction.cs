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
    public class PanicButtonTriggeredAction : MobileDeviceAction
    {
        [OptionalField]
        private Coordinate CoordinateField;

        [OptionalField]
        private bool IsPanicField;

        #region Serailzation

        [DataMember(IsRequired = false)]
        public Coordinate Coordinate
        {
            get
            {
                return this.CoordinateField;
            }
            set
            {
                this.CoordinateField = value;
            }
        }

        [DataMember(IsRequired = false)]
        public bool IsPanic
        {
            get
            {
                return this.IsPanicField;
            }
            set
            {
                this.IsPanicField = value;
            }
        }

        #endregion // Serailzation
    }
}
