using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// LDWCriticalEventDetail
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "LDWCriticalEventDetail", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class LDWCriticalEventDetail : CriticalEventDetail
	{
		[OptionalField]
		private bool? IsActualField;

		[OptionalField]
		private bool? IsDisableField;

		[OptionalField]
		private bool? IsImminentField;

		[OptionalField]
		private bool? IsLeftField;

		[OptionalField]
		private bool? IsRightField;

		/// <summary>
		/// Gets or sets the value of the IsActual
		/// </summary>
		[DataMember]
		public bool? IsActual
		{
			get { return IsActualField; }
			set { IsActualField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the IsDisable
		/// </summary>
		[DataMember]
		public bool? IsDisable
		{
			get { return IsDisableField; }
			set { IsDisableField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the IsImminent
		/// </summary>
		[DataMember]
		public bool? IsImminent
		{
			get { return IsImminentField; }
			set { IsImminentField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the IsLeft
		/// </summary>
		[DataMember]
		public bool? IsLeft
		{
			get { return IsLeftField; }
			set { IsLeftField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the IsRight
		/// </summary>
		[DataMember]
		public bool? IsRight
		{
			get { return IsRightField; }
			set { IsRightField = value; }
		}
	}
}
