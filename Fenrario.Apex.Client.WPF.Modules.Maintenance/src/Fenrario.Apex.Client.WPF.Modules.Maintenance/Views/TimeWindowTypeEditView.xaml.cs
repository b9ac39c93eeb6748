/*
 * Code-behind for the time window type editor. It marks the view as standard-describable with a
 * visible identifier, and it exposes the DataContext as the entity view model.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
	/// <summary>
	/// Interaction logic for TimeWindowTypeEditView.xaml
	/// </summary>
	public partial class TimeWindowTypeEditView : BaseEntityView, IStandardEntityView<TimeWindowType>, IResizingAwareView
	{
		public TimeWindowTypeEditView()
		{
			InitializeComponent();
			IsStandardDescribable = true;
			// IdentifierCaption is never assigned in this class, so it stays null.
			IsIdentifierVisible = true;
		}

		public IEntityViewModel<TimeWindowType> ViewModel
		{
			get { return DataContext as IEntityViewModel<TimeWindowType>; }
		}

		#region IStandardEntityView<TimeWindowType> Members

		public bool IsStandardDescribable { get; private set; }
		public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }
		#endregion
	}
}
