namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class MobileTextAlias : RegionBasedAggregateRootEntity {

	}
}
