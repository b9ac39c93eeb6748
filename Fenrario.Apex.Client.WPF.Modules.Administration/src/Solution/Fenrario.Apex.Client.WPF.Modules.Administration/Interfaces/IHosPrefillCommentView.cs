/*
 * Dialog view contract for prefilled hours-of-service comments, carrying its view model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for PrefilledComment.
	/// </summary>
	public interface IHosPrefillCommentView : IDialogView, IResizingAwareView, ICloseableView
	{
		IHosPrefillCommentViewModel ViewModel { get; set; }
	}
}
