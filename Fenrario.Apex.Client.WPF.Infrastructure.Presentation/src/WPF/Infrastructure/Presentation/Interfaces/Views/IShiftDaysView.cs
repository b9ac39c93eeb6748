using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// Describes the structure of the view that will display the <see cref="IShiftDaysView"/> interface.
	/// </summary>
	public interface IShiftDaysView : IDialogView, IResizingAwareView, IRegionView, ICloseableView
	{
		/// <summary>
		/// Bind the data to the view
		/// </summary>
		/// <param name="recurringOrders">The list of the recurring order to shift.</param>
		void Populate(IEnumerable<RecurringOrder> recurringOrders);
	}
}
