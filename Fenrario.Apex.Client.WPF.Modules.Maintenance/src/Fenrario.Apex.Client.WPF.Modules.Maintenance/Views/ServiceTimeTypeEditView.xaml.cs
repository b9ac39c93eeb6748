/*
 * Code-behind for the service time type editor. It marks the view as standard-describable with a
 * visible identifier, and it exposes the DataContext as the entity view model.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
	/// <summary>
	/// Interaction logic for ServiceTimeTypeEditView.xaml
	/// </summary>
	public partial class ServiceTimeTypeEditView : BaseEntityView, IStandardEntityView<ServiceTimeType>, IResizingAwareView
	{
		public ServiceTimeTypeEditView()
		{
			InitializeComponent();
			IsStandardDescribable = true;
			// IdentifierCaption is never assigned in this class, so it stays null.
			IsIdentifierVisible = true;
		}

		public IEntityViewModel<ServiceTimeType> ViewModel
		{
			get { return DataContext as IEntityViewModel<ServiceTimeType>; }
		}

		#region IStandardEntityView<ServiceTimeType> Members

		public bool IsStandardDescribable { get; private set; }
		public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }
		#endregion
	}
}
