/*
 * Edit view for a service pattern whose DataContext holds a generic entity view model.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class ServicePatternEditView : BaseEntityView, IEntityView<ServicePattern>, IResizingAwareView, ICloseableView
	{
		public ServicePatternEditView(IEntityViewModel<ServicePattern> viewModel)
		{
			InitializeComponent();

			ViewModel = viewModel;
		}

		/// <summary>
		/// Returns null when the DataContext holds a different kind of object.
		/// </summary>
		public IEntityViewModel<ServicePattern> ViewModel
		{
			get { return DataContext as IEntityViewModel<ServicePattern>; }
			set { DataContext = value; }
		}
	}
}
