/*
 * Names four polygon editing states; NoPolygon is zero, so it is the default value.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
	public enum PolygonEditMode
	{
		NoPolygon,
		Drawing,
		Editing,
		ReadOnly
	}
}
