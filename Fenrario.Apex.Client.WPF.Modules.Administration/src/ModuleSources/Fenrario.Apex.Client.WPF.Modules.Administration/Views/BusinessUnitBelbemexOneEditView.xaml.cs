/*
 * Code-behind for a BusinessUnit entity view that only loads its XAML. Its ViewModel property
 * reads and writes the DataContext, so whoever creates the view must assign ViewModel before the
 * bindings have data.
 */
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
	/// <summary>
	/// Interaction logic for BusinessUnitBelbemexOneEditView.xaml
	/// </summary>
	public partial class BusinessUnitBelbemexOneEditView : BaseEntityView, IEntityView<BusinessUnit>
	{
		#region Construction and Finalization

		//---------------------------------------------------------------------
		public BusinessUnitBelbemexOneEditView()
		{
			InitializeComponent();
		}

		#endregion

		#region Public methods

		public IEntityViewModel<BusinessUnit> ViewModel
		{
			get
			{
				// The as cast yields null rather than throwing when the DataContext is some other
				// type.
				return DataContext as IEntityViewModel<BusinessUnit>;
			}
			set
			{
				DataContext = value;
			}
		} 
		#endregion
	}
}
