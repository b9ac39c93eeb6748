/*
 * Import options view for any Location-derived type, built in code instead of XAML: the
 * constructor installs a LocationImportOptionsContentView as Content, and setting ViewModel
 * assigns the view model as DataContext of both this view and that content view.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	public partial class LocationImportOptionsView<T>
		: BaseView, IEntityImportOptionsView<T> where T : Location
	{
		public LocationImportOptionsView()
		{
			var contentView = new LocationImportOptionsContentView();
			Content = contentView;
		}

		public IEntityImportViewModel<T> ViewModel
		{
			get { return DataContext as IEntityImportViewModel<T>; }
			set
			{
				DataContext = value;
				// Set the viewmodel on the content view as well
				var contentView = Content as LocationImportOptionsContentView;
				if (contentView != null)
				{
					contentView.DataContext = value;
				}
			}
		}
	}
}
