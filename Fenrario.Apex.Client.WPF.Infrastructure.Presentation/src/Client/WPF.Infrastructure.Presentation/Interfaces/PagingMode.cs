/*
 * Four paging modes a consumer picks from: Paged, NonPaged, None, Recurring.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public enum PagingMode
	{
		Paged,
		NonPaged,
		None,
		Recurring,
	}
}
