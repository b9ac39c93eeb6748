using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IPagingAware<T> where T : DomainEntity
	{
		/// <summary>
		/// Returns a boolean indicating whether the view on which this interface supports paging or not.
		/// </summary>
		bool InPagedMode { get; }

		/// <summary>
		/// For Getting and Setting the applicable page size to fetch if the view support paging
		/// </summary>
		int PageSize { get; set; }

		/// <summary>
		/// For Getting and Setting the number of total pages if the view supports paging
		/// </summary>
		long TotalPages { get; set; }

		/// <summary>
		/// Gets and sets the current displayed page number
		/// </summary>
		int CurrentPage { get; set; }

		/// <summary>
		/// Takes an int, like CurrentPage, while TotalPages is a long. Pages numbered above
		/// int.MaxValue cannot be requested.
		/// </summary>
		void GetPage(int pageNumber);
	}
}
