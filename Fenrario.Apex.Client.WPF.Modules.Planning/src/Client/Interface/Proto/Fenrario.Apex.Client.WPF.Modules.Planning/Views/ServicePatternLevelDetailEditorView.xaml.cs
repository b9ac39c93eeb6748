/*
 * Detail editor for service pattern levels that stores its view model both on the base class and
 * in its own typed property.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class ServicePatternLevelDetailEditorView : EntityDetailEditorView<ServicePatternLevel>
	{
		public ServicePatternLevelDetailEditorView(ServicePatternSetLevelEditView currentEntityView, ServicePatternLevelDetailEditorViewModel viewModel)
			: base(currentEntityView, viewModel)
		{
			// The two assignments target different members: base.ViewModel on the base class, and
			// the typed auto-property declared below, which hides it.
			base.ViewModel = viewModel;
			ViewModel = viewModel;
		}

		public ServicePatternLevelDetailEditorViewModel ViewModel { get; set; }
	}
}
