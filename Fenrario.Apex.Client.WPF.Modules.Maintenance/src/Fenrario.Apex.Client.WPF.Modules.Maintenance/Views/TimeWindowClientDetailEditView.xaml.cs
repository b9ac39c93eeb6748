/*
 * Editing view for a TimeWindowClientDetail whose ViewModel property simply reads and writes
 * DataContext. When DataContext becomes a TimeWindowClientDetailViewModel, the view listens to its
 * service window item collection and scrolls newly added items into view, while the list itself
 * never keeps a selection.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
	/// <summary>
	/// Interaction logic for TimeWindowClientDetailEditView.xaml
	/// </summary>
	public partial class TimeWindowClientDetailEditView : BaseEntityView, IEntityView<TimeWindowClientDetail>, IResizingAwareView, ICloseableView
	{
		public TimeWindowClientDetailEditView()
		{
			InitializeComponent();
			DataContextChanged += DataContextChangedHandler;
		}

		public TimeWindowClientDetailEditView(IEntityViewModel<TimeWindowClientDetail> viewModel)
		{
			InitializeComponent();
			// Subscribing before the assignment below lets that assignment run the handler and
			// hook up the collection listener.
			DataContextChanged += DataContextChangedHandler;
			ViewModel = viewModel;
		}

		public IEntityViewModel<TimeWindowClientDetail> ViewModel
		{
			// Yields null when DataContext does not implement this interface.
			get { return DataContext as IEntityViewModel<TimeWindowClientDetail>; }
			set { DataContext = value; }
		}

		private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Any other DataContext type leaves the collection unwatched.
			TimeWindowClientDetailViewModel viewModel = DataContext as TimeWindowClientDetailViewModel;

			if (viewModel != null)
			{
				viewModel.ServiceWindowDetailListItemViewModels.CollectionChanged += ViewModel_ServiceWindowsChanged;
			}
		}
		
		void ViewModel_ServiceWindowsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Add)
			{
				// Only the first added item is scrolled to.
				ServiceWindowListView.ScrollIntoView(e.NewItems[0]);
			}
		}

        /// <summary>
        /// Every selection is cleared at once, so rows never stay selected.
        /// </summary>
        private void ServiceWindowListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (sender as ListView).UnselectAll();
        }
	}
}
