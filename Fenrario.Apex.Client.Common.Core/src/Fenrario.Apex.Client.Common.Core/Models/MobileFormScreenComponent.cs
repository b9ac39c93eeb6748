namespace Fenrario.Apex.Client.Common.Core.Models {
	public partial class MobileFormScreenComponent : MobileScreenComponent {

	}
}
