/*
 * Code-behind for the custom-properties view; it only builds the tree declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	public partial class EntityCustomPropertiesView : BaseView
	{
		public EntityCustomPropertiesView()
		{
			// InitializeComponent creates the named elements and bindings from the XAML, and
			// nothing else is set up here.
			InitializeComponent();                        
		}
                
	}
}
