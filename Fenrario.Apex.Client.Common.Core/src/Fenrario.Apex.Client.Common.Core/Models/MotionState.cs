namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are: 'Unknown = 0, Stopped = 1, Idling = 2, InMotion 
	/// = 3, IndeterminateStationary = 4'.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MotionState", Namespace="http://fenrario.com/apex/DataContracts/")]
	public enum MotionState
	{
		[EnumMemberAttribute()]
		Unknown = 0,

		[EnumMemberAttribute()]
		Stopped = 1,

		[EnumMemberAttribute()]
		Idling = 2,

		[EnumMemberAttribute()]
		InMotion = 3,

		[EnumMemberAttribute()]
		IndeterminateStationary = 4,
	}
}
