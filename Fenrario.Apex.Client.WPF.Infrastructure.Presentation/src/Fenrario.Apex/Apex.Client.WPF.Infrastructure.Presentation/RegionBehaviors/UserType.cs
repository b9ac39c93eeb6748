/*
 * Three user categories: Basic, RA and Apex.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionBehaviors
{
	public enum UserType
	{
		Basic,
		RA,
		Apex
	}
}
