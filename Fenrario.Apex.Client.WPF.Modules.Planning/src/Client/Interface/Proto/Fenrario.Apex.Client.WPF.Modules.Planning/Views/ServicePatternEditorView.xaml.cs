/*
 * Entity editor for a service pattern. It passes the view model and the edit view to the base
 * editor, then takes the view model as its DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class ServicePatternEditorView : EntityEditorView<ServicePattern>
	{
		public ServicePatternEditorView(IUnityContainer container, ICustomLogger logger, ServicePatternEditorViewModel viewModel, ServicePatternEditView currentEntityView)
			: base(container, logger, viewModel, currentEntityView)
		{
			// Sets the DataContext after the base constructor has run.
			ViewModel = viewModel;

			// Receives the same edit view that was already passed to the base constructor.
			Initialize(currentEntityView);
		}

		public ServicePatternEditorViewModel ViewModel
		{
			get { return DataContext as ServicePatternEditorViewModel; }
			set { DataContext = value; }
		}
	}
}
