using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Foundation.Extensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Defines a transfer structure that results from DeleteRoute operation
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DeleteRouteDetail", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class DeleteRouteDetail : DataTransferObject
	{
		[OptionalField]
		private TransferErrorCode[] ErrorsField;

		[OptionalField]
		private long RouteEntityKeyField;

		[OptionalField]
		private bool SuccessField;

		/// <summary>
		/// Gets or sets the route.
		/// </summary>
		/// <value>
		/// The route.
		/// </value>
		public Route Route { get; set; }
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
		public long RouteEntityKey
		{
			get { return this.RouteEntityKeyField; }
			set { this.RouteEntityKeyField = value; }
		}

		[DataMember]
		public bool Success
		{
			get { return this.SuccessField; }
			set { this.SuccessField = value; }
		}
    }
}
