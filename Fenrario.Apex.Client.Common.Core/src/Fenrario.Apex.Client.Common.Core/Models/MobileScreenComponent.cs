/*
 * Exposes the generated string fields for component display and component type as enums, parsing
 * on each read and storing value.ToString() on each write.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class MobileScreenComponent : DomainEntity {
		[System.Runtime.Serialization.DataMemberAttribute()]
		public MobileScreenComponentDisplay ComponentDisplay {
			get {
				MobileScreenComponentDisplay componentDisplay;
				// TryParse is case-sensitive here; text in another case, null or unknown text
				// reads back as the enum's zero value.
				Enum.TryParse( MobileScreenComponentDisplay_ComponentDisplay, out componentDisplay );
				return componentDisplay;
			}
			set {
				MobileScreenComponentDisplay_ComponentDisplay = value.ToString( );
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public MobileScreenComponentType ComponentType {
			get {
				MobileScreenComponentType componentType;
				Enum.TryParse( MobileScreenComponentType_ComponentType, out componentType );
				return componentType;
			}
			set {
				MobileScreenComponentType_ComponentType = value.ToString( );
			}
		}
	}
}
