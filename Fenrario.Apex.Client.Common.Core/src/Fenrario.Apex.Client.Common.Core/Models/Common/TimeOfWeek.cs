using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Security;
using System.Runtime.Serialization;

using Fenrario.Base.Measurement;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;


namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "TimeOfWeek", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class TimeOfWeek : ImmutableObject
	{
		[OptionalField]
		private int ElapsedMillisecondsField;

		[DataMember]
		public int ElapsedMilliseconds
		{
			get { return ElapsedMillisecondsField; }
			set { ElapsedMillisecondsField = value; }
		}
	}
}
