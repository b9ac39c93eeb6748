/*
 * Persists the ignore flags for automatic placement, sequencing and optimization. Their defaults
 * come from each options type's GetDefaultIgnoreFlags, so those types decide the initial values.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
	[DataContract]
	public class RouteManipulationSettings : SerializableObject
	{
		[DataMember] 
		public AutomaticPlacement.IgnoreFlags PlacementIgnoreFlags { get; set; }

		[DataMember] 
		public SequenceOptions.IgnoreFlags SequenceIgnoreFlags { get; set; }

		[DataMember] 
		public OptimizeOptions.IgnoreFlags OptimizeIgnoreFlags { get; set; }

		public override void SetDefaults()
		{
			PlacementIgnoreFlags = AutomaticPlacement.GetDefaultIgnoreFlags();
			SequenceIgnoreFlags = SequenceOptions.GetDefaultIgnoreFlags();
			OptimizeIgnoreFlags = OptimizeOptions.GetDefaultIgnoreFlags();
		}


		/// <summary>
		/// Stays at 1, so no schema upgrade applies to these flags.
		/// </summary>
		protected override int CurrentSchemaVersion
		{
			get
			{
				return 1;
			}
		}
	}
}
