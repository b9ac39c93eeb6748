namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Windows.Markup;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// GENERATED CODE. Definition of stop signature action.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name = @"StopSignatureAction", Namespace = @"http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class StopSignatureAction: StopBasedActionDto
    {

        [OptionalField]
        private string ConsigneeField;

        [OptionalField]
        private byte[] SignatureField;

        [OptionalField]
        private bool SkipSignatureField;
        /// <summary>
        /// Gets or sets consignee field.
        /// </summary>
        [DataMember]
        public string Consignee
        {
            get => this.ConsigneeField;

            set => this.ConsigneeField = value;
        }
        /// <summary>
        /// Gets or sets signature field.
        /// </summary>
        [DataMember]
        public byte[] Signature
        {
            get => this.SignatureField;

            set => this.SignatureField = value;
        }
        /// <summary>
        /// Gets or sets skip signature field.
        /// </summary>
        [DataMember]
        public bool SkipSignature
        {
            get => this.SkipSignatureField;

            set => this.SkipSignatureField = value;
        }
    }
}
