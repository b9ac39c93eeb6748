using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	/// <summary>
	/// Interaction logic for SummaryItemView.xaml.
	/// </summary>
	public partial class SummaryItemView : BaseView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SummaryItemView" /> class.
		/// </summary>
		public SummaryItemView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the view model for this view.
		/// </summary>
		/// <value>The view model.</value>
		public SummaryItemViewModel ViewModel
		{
			get
			{
				// Returns null when DataContext is not a SummaryItemViewModel, for example while a
				// view still has no item assigned.
				return this.DataContext as SummaryItemViewModel;
			}

			set
			{
				this.DataContext = value;
			}
		}
	}
}
