/*
 * Hosts the resizable dialog for editing an entity transfer template; the constructor makes the
 * given view model the DataContext before InitializeComponent, so bindings load against it, and
 * the typed ViewModel property reads it back through DataContext.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for EntityTransferTemplateEditorView.xaml
	/// </summary>
	public partial class EntityTransferTemplateEditorView : BaseDialogView
	{
		public EntityTransferTemplateEditorView(EntityTransferTemplateEditorViewModel viewModel)
		{
			ViewModel = viewModel;
			IsResizingAllowed = true;
			base.SizeToContentMode = SizeToContent.Manual;
			
			InitializeComponent();
		}

		public EntityTransferTemplateEditorViewModel ViewModel
		{
			get { return DataContext as EntityTransferTemplateEditorViewModel; }
			set { DataContext = value; }
		}
	}
}
