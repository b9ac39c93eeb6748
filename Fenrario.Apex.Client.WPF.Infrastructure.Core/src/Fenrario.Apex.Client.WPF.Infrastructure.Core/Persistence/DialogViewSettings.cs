/*
 * Stores a dialog's size and position as four doubles, under schema version 1.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
	[DataContract]
	public class DialogViewSettings : SerializableObject
	{
		#region Public Properties - Serialized

		[DataMember]
		public double Height { get; set; }

		[DataMember]
		public double Width { get; set; }

		[DataMember]
		public double Top { get; set; }

		[DataMember]
		public double Left { get; set; }

		#endregion
		#region Public Methods

		/// <summary>
		/// Empty, so a new instance has zero for height, width, top and left.
		/// </summary>
		public override void SetDefaults()
		{
		}

		#endregion
		#region Overridden Methods

		protected override int CurrentSchemaVersion
		{
			get
			{
				return 1;
			}
		}

		#endregion
	}
}
