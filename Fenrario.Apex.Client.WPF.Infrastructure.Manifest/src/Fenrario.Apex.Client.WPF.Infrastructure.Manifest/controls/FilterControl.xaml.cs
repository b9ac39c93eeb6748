/*
 * Sets up the filter bar's user control. It builds the XAML-defined children, prepares the date
 * range selector for route queries and gives the view configuration selector a localized tooltip.
 */
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using System.Windows;
using System.Windows.Controls;
using FilterControlRes = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.FilterControl;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
	/// <summary>
	/// Interaction logic for FilterControl.xaml
	/// </summary>
	public partial class FilterControl : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FilterControl"/> class.
		/// </summary>
		public FilterControl()
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, because the named children DateRangeSelector
			// and ViewConfigurationSelector only exist once the XAML has been loaded.
			this.DateRangeSelector.InitializeForRouteQuery();
			this.ViewConfigurationSelector.ComboBoxToolTip = FilterControlRes.ConfigurationSelectorToolTip;
		}
	}
}
