using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Report Item class represents the UVA Report Item from the server with minimal extended information.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "UvaReportItem", Namespace = "http://vendor.example/apex/DataContracts/")]
	public class UvaReportItem : IExtensibleDataObject
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data of members unknown to this version of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			get { return extensionDataField; }
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the classification.
		/// </summary>
		[DataMember]
		public string Classification { get; set; }

		/// <summary>
		/// Gets or sets the create date.
		/// </summary>
		[DataMember]
		public DateTime? CreateDate { get; set; }

		/// <summary>
		/// Gets or sets the driver sid.
		/// </summary>
		[DataMember]
		public long? DriverSid { get; set; }

		/// <summary>
		/// Gets or sets the end motion time.
		/// </summary>
		[DataMember]
		public DateTime? EndMotionTime { get; set; }

		/// <summary>
		/// Gets or sets the equipment description.
		/// </summary>
		[DataMember]
		public string EquipmentDescription { get; set; }

		/// <summary>
		/// Gets or sets the equipment entity key.
		/// </summary>
		[DataMember]
		public long? EquipmentEntityKey { get; set; }

		/// <summary>
		/// Gets or sets the equipment identifier.
		/// </summary>
		[DataMember]
		public string EquipmentIdentifier { get; set; }

		/// <summary>
		/// Gets or sets the first drive time.
		/// </summary>
		[DataMember]
		public DateTime? FirstDriveTime { get; set; }

		/// <summary>
		/// Gets or sets the name of the last modifier.
		/// </summary>
		[DataMember]
		public string ModifiedByName { get; set; }

		/// <summary>
		/// Gets or sets the modified date.
		/// </summary>
		[DataMember]
		public DateTime? ModifiedDate { get; set; }

		/// <summary>
		/// Gets or sets the motion distance.
		/// </summary>
		[DataMember]
		public double? MotionDistance { get; set; }

		/// <summary>
		/// Gets or sets the next driver.
		/// </summary>
		[DataMember]
		public string NextDriver { get; set; }

		/// <summary>
		/// Gets or sets the next driver name.
		/// </summary>
		[DataMember]
		public string NextDriverName { get; set; }

		/// <summary>
		/// Gets or sets the next time.
		/// </summary>
		[DataMember]
		public DateTime? NextTime { get; set; }

		/// <summary>
		/// Gets or sets the note.
		/// </summary>
		[DataMember]
		public string Note { get; set; }

		/// <summary>
		/// Gets or sets the note reason.
		/// </summary>
		[DataMember]
		public string NoteReason { get; set; }

		/// <summary>
		/// Gets or sets who updated the note.
		/// </summary>
		[DataMember]
		public string NoteUpdateBy { get; set; }

		/// <summary>
		/// Gets or sets the note updated date.
		/// </summary>
		[DataMember]
		public DateTime? NoteUpdatedDate { get; set; }

		/// <summary>
		/// Gets or sets the organization name.
		/// </summary>
		[DataMember]
		public string OrganizationName { get; set; }

		/// <summary>
		/// Gets or sets the organization sid.
		/// </summary>
		[DataMember]
		public long? OrganizationSid { get; set; }

		/// <summary>
		/// Gets or sets the previous driver.
		/// </summary>
		[DataMember]
		public string PreviousDriver { get; set; }

		/// <summary>
		/// Gets or sets the previous driver name.
		/// </summary>
		[DataMember]
		public string PreviousDriverName { get; set; }

		/// <summary>
		/// Gets or sets the previous time.
		/// </summary>
		[DataMember]
		public DateTime? PreviousTime { get; set; }

		/// <summary>
		/// Gets or sets the reclassification.
		/// </summary>
		[DataMember]
		public string Reclassify { get; set; }

		/// <summary>
		/// Gets or sets the reclassification details.
		/// </summary>
		[DataMember]
		public string ReclassifyDetails { get; set; }

		/// <summary>
		/// Gets or sets the region description.
		/// </summary>
		[DataMember]
		public string RegionDescription { get; set; }

		/// <summary>
		/// Gets or sets the region entity key.
		/// </summary>
		[DataMember]
		public long? RegionEntityKey { get; set; }

		/// <summary>
		/// Gets or sets the region identifier.
		/// </summary>
		[DataMember]
		public string RegionIdentifier { get; set; }

		/// <summary>
		/// Gets or sets who rejected the item.
		/// </summary>
		[DataMember]
		public long? RejectedBy { get; set; }

		/// <summary>
		/// Gets or sets the identifier of who rejected the item.
		/// </summary>
		[DataMember]
		public string RejectedById { get; set; }

		/// <summary>
		/// Gets or sets the rejected date time.
		/// </summary>
		[DataMember]
		public DateTime? RejectedDateTime { get; set; }

		/// <summary>
		/// Gets or sets the local rejected date time.
		/// </summary>
		[DataMember]
		public DateTime? RejectedDateTimeLocal { get; set; }

		/// <summary>
		/// Gets or sets the rejected driver identifier.
		/// </summary>
		[DataMember]
		public string RejectedDriverId { get; set; }

		/// <summary>
		/// Gets or sets the rejected name.
		/// </summary>
		[DataMember]
		public string RejectedName { get; set; }

		/// <summary>
		/// Gets or sets the rejected reason.
		/// </summary>
		[DataMember]
		public string RejectedReason { get; set; }

		/// <summary>
		/// Gets or sets the activity segments.
		/// </summary>
		[DataMember]
		public UvaActivitySegment[] Segments { get; set; }

		/// <summary>
		/// Gets or sets the segments count.
		/// </summary>
		[DataMember]
		public int? SegmentsCount { get; set; }

		/// <summary>
		/// Gets or sets the start motion time.
		/// </summary>
		[DataMember]
		public DateTime? StartMotionTime { get; set; }

		/// <summary>
		/// Gets or sets the vehicle identifier.
		/// </summary>
		[DataMember]
		public string VehicleId { get; set; }

		/// <summary>
		/// Gets or sets the vehicle sid.
		/// </summary>
		[DataMember]
		public long? VehicleSid { get; set; }

		/// <summary>
		/// Gets or sets the worker description.
		/// </summary>
		[DataMember]
		public string WorkerDescription { get; set; }

		/// <summary>
		/// Gets or sets the worker entity key.
		/// </summary>
		[DataMember]
		public long? WorkerEntityKey { get; set; }

		/// <summary>
		/// Gets or sets the worker identifier.
		/// </summary>
		[DataMember]
		public string WorkerIdentifier { get; set; }
	}
}
