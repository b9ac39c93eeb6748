using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// Describes the structure of the servicepatternsetlookupview.
	/// </summary>
	public interface IServicePatternSetLookupView
	{
		/// <summary>
		/// Populates the view with the supplied RecurringOrder.
		/// </summary>
		/// <param name="recurringOrder">The RecurringOrder instance containing the data to be displayed on the view.</param>
		/// <param name="IsResolutionMode">Flag to determine if to enable SelectAll button</param>
		void Populate(RecurringOrder recurringOrder, bool IsResolutionMode = false);
	}
}
