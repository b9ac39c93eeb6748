/*
 * Code-behind for an EmailSender entity view whose constructor only loads the XAML.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
	/// <summary>
	/// Interaction logic for EmailSenderEditView.xaml
	/// </summary>
	public partial class EmailSenderEditView : BaseEntityView, IEntityView<EmailSender>
	{
		#region Construction and Finalization

		//---------------------------------------------------------------------
		public EmailSenderEditView()
		{
			InitializeComponent();
		}

		#endregion

		#region Public methods

		public IEntityViewModel<EmailSender> ViewModel
		{
			// An auto-property with its own backing field. Assigning it does not change the
			// DataContext, so the bindings still take their data from the DataContext alone.
			get;
			set;
		} 
		#endregion
	}
}
