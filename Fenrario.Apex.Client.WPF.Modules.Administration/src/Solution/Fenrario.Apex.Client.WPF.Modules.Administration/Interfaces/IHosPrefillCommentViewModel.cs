/*
 * Contract for editing a prefilled hours-of-service comment. Populate loads a comment, and
 * PrepareItem writes the edits back through a ref parameter, so an implementation can replace the
 * caller's instance. Visibility and enable flags control which comment kinds appear.
 * RequestCloseSuccess signals that the dialog can close.
 */
using System;
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	public interface IHosPrefillCommentViewModel : IBaseViewModel, INotifyPropertyChanged
	{
		void Populate(HosPrefillComment comment);
		void PrepareItem(ref HosPrefillComment item);
		bool IsEditingCommentsVisible { get; set; }
		bool IsMobileRemarksVisible { get; set; }
		bool IsDutyStatusVisible { get; set; }
		/// <summary>
		/// Has only a getter, so its value comes from the implementation rather than from the
		/// caller.
		/// </summary>
		bool IsCommentVisible { get; }
		bool EnablePrefilledHostEditorComments { get; set; }
		bool EnablePrefilledMobileEditorComments { get; set; }
		bool EnablePrefilledDriverDutyStatusComments { get; set; }
		bool EnablePrefilledMobileRemarksComments { get; set; }
		HosPrefillComment[] PrefillComments { get; set; }
		HosPrefillComment InitialComment { get; set; }
		bool HasOneCommentTypeSelected { get; }
		event EventHandler RequestCloseSuccess;
	}
}
