namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	/// <summary>
	/// The values for this enumeration are:
	/// 
	/// Unknown = 0
	/// About = 1
	/// ShowFormResults = 2
	/// UpdateEquipment = 3
	/// AddBreak = 4
	/// AddDelay = 5
	/// AddLayover = 6
	/// AddServiceableStop = 7
	/// AddUnplannedStop = 8
	/// UndeliverStop = 9
	/// SendStopNote = 10
	/// ViewLocationHistory = 11
	/// ViewLocationComments = 12
	/// ViewReceipt = 13
	/// UpdateNonServiceableStop = 14
	/// Signature = 15
	/// VerifyOrders = 16
	/// Geocode = 17
	/// CustomForms = 18
	/// TruckInventory = 19
	/// ArriveAndWait = 20
	/// AddEditForm = 21
	/// RouteSharingServer = 22
	/// RedeliverCurrentStop = 23
	/// TransferStops = 24
	/// CreateGroupStop = 25
	/// EditGroupStop = 26
	/// TrailerDropHook = 27
	/// PreDeliveryScan = 28
	/// CustomForm = 29
	/// AcceptDeclineRoutes = 30
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MobileScreenComponentType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Servic" +
		"es.WCFShared.DataContracts.MobileWorkflow")]
	public enum MobileScreenComponentType
	{
		[EnumMemberAttribute()]
		Unknown = 0,

		[EnumMemberAttribute()]
		About = 1,

		[EnumMemberAttribute()]
		ShowFormResults = 2,

		[EnumMemberAttribute()]
		UpdateEquipment = 3,

		[EnumMemberAttribute()]
		AddBreak = 4,

		[EnumMemberAttribute()]
		AddDelay = 5,

		[EnumMemberAttribute()]
		AddLayover = 6,

		[EnumMemberAttribute()]
		AddServiceableStop = 7,

		[EnumMemberAttribute()]
		AddUnplannedStop = 8,

		[EnumMemberAttribute()]
		UndeliverStop = 9,

		[EnumMemberAttribute()]
		SendStopNote = 10,

		[EnumMemberAttribute()]
		ViewLocationHistory = 11,

		[EnumMemberAttribute()]
		ViewLocationComments = 12,

		[EnumMemberAttribute()]
		ViewReceipt = 13,

		[EnumMemberAttribute()]
		UpdateNonServiceableStop = 14,

		[EnumMemberAttribute()]
		Signature = 15,

		[EnumMemberAttribute()]
		VerifyOrders = 16,

		[EnumMemberAttribute()]
		Geocode = 17,

		[EnumMemberAttribute()]
		CustomForms = 18,

		[EnumMemberAttribute()]
		TruckInventory = 19,

		[EnumMemberAttribute()]
		ArriveAndWait = 20,

		[EnumMemberAttribute()]
		AddEditForm = 21,

		[EnumMemberAttribute()]
		RouteSharingServer = 22,

		[EnumMemberAttribute()]
		RedeliverCurrentStop = 23,

		[EnumMemberAttribute()]
		TransferStops = 24,

		[EnumMemberAttribute()]
		CreateGroupStop = 25,

		[EnumMemberAttribute()]
		EditGroupStop = 26,

		[EnumMemberAttribute()]
		TrailerDropHook = 27,

		[EnumMemberAttribute()]
		PreDeliveryScan = 28,

		[EnumMemberAttribute()]
		CustomForm = 29,

		[EnumMemberAttribute()]
		AcceptDeclineRoutes = 30,
	}
}
