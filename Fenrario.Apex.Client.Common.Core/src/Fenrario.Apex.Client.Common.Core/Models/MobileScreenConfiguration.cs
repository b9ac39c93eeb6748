/*
 * Maps the generated configuration-type string to a MobileScreenConfigurationType enum and back.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class MobileScreenConfiguration: RegionBasedAggregateRootEntity {
		[System.Runtime.Serialization.DataMemberAttribute()]
		public MobileScreenConfigurationType ConfigurationType {
			get {
				MobileScreenConfigurationType configurationType;
				Enum.TryParse( MobileScreenConfigurationType_ConfigurationType, out configurationType );
				return configurationType;
			}
			set {
				// An undefined numeric value is stored as its digits, which TryParse later reads
				// back unchanged.
				MobileScreenConfigurationType_ConfigurationType = value.ToString( );
			}
		}
	}
}
