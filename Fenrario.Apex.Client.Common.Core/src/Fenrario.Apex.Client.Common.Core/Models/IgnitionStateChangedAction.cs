namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows.Markup;

    /// <summary>
    /// GENERATED CODE. Definition of ignition state changed action.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"IgnitionStateChangedAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class IgnitionStateChangedAction: MobileDeviceAction
    {

        [OptionalField]
        private string IgnitionState_IgnitionStateField;
        /// <summary>
        /// Gets or sets ignition state ignition state field.
        /// </summary>
        [DataMember]
        public string IgnitionState_IgnitionState
        {
            get => this.IgnitionState_IgnitionStateField;

            set => this.IgnitionState_IgnitionStateField = value;
        }
        /// <summary>
        /// Gets or sets ignition state.
        /// </summary>
        [DataMember]
        public IgnitionState IgnitionState
        {
            get
            {
                IgnitionState value;
                _ = Enum.TryParse(this.IgnitionState_IgnitionState, out value);
                return value;
            }

            set => this.IgnitionState_IgnitionState = value.ToString();
        }
    }
}
