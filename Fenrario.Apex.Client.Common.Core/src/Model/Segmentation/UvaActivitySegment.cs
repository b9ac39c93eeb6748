using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Represents an Activity Segment object from the UVA server.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "UvaActivitySegment", Namespace = "http://vendor.example/apex/DataContracts/")]
	public class UvaActivitySegment : IExtensibleDataObject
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
	    /// Gets the segment sid.
	    /// </summary>
		[DataMember]
		public long? SegmentSid
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the site identifier.
        /// </summary>
		[DataMember]
		public string SiteId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the start date time.
        /// </summary>
		[DataMember]
		public DateTime? StartDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the end date time.
        /// </summary>
		[DataMember]
		public DateTime? EndDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the location.
        /// </summary>
		[DataMember]
        public string Location
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the latitude.
        /// </summary>
		[DataMember]
		public double? Latitude
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the longitude.
        /// </summary>
		[DataMember]
		public double? Longitude
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the assigned by.
        /// </summary>
		[DataMember]
		public string AssignedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the assigned to.
        /// </summary>
		[DataMember]
		public string AssignedTo
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the reclassified by.
        /// </summary>
		[DataMember]
		public string ReclassifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the reclassified date time.
        /// </summary>
		[DataMember]
		public DateTime? ReclassifiedDateTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the classification for this segment.
        /// </summary>
		[DataMember]
		public string Classification
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the classification comment for this segment.
        /// </summary>
		[DataMember]
		public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the event type.
        /// </summary>
		[DataMember]
		public string EventType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the distance.
        /// </summary>
		[DataMember]
		public double? Distance
        {
            get;
            set;
        }
	}
}
