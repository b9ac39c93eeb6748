using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation.Extensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Defines a transfer structure that results from DeleteUnassignedOrderGroup operation
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DeleteUnassignedOrderGroupDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class DeleteUnassignedOrderGroupDetail : DataTransferObject
	{
		[OptionalField]
		private TransferErrorCode[] ErrorsField;

		[OptionalField]
		private bool SuccessField;

		[OptionalField]
		private long UnassignedOrderGroupEntityKeyField;

		/// <summary>
		/// Gets or sets the unassigned order group.
		/// </summary>
		/// <value>
		/// The unassigned order group.
		/// </value>
		public UnassignedOrderGroup UnassignedOrderGroup { get; set; }
        public System.Collections.Generic.IEnumerable<string> LocalizedReasons => this.Errors.Select(this.GetLocalizedErrorCode);

        private string GetLocalizedErrorCode(TransferErrorCode error)
        {
            ErrorCode errorEnum;
            Enum.TryParse(error.ErrorCode_Status, out errorEnum);
            return errorEnum.ToLocalizedString();
        }

		[DataMember]
		public TransferErrorCode[] Errors
		{
			get { return this.ErrorsField; }
			set { this.ErrorsField = value; }
		}

		[DataMember]
		public bool Success
		{
			get { return this.SuccessField; }
			set { this.SuccessField = value; }
		}

		[DataMember]
		public long UnassignedOrderGroupEntityKey
		{
			get { return this.UnassignedOrderGroupEntityKeyField; }
			set { this.UnassignedOrderGroupEntityKeyField = value; }
		}
    }
}
