/*
 * Code-behind for a map options group view whose content is built only from its XAML; it sets no
 * DataContext, so WPF passes down its parent's.
 */
using System.Windows;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions
{
	/// <summary>
	/// Interaction logic for ColorsMapOptionsGroupView.xaml
	/// </summary>
	public partial class ColorsMapOptionsGroupView : BaseView
	{
		public ColorsMapOptionsGroupView()
		{
			// Loads and connects the elements declared in the matching XAML.
			InitializeComponent();
		}
	}
}
