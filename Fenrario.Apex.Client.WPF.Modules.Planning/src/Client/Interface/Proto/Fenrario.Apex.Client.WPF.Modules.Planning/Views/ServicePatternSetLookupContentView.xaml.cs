/*
 * Lookup content that hosts whatever entity grid it is given and moves focus to that grid once the
 * control has loaded.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class ServicePatternSetLookupContentView : UserControl, IEntityLookupContentView
	{
		public ServicePatternSetLookupContentView()
		{
			InitializeComponent();
		}

		public void SetGridControl<T>(EntityGridControl<T> gridControl) where T : DomainEntity
		{
			// Replaces any earlier grid, because the placeholder holds only one piece of content.
			EntityGridPlaceholder.Content = gridControl;
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs eventArgs)
		{
			// Puts keyboard focus on the grid placeholder as soon as the control has loaded.
			EntityGridPlaceholder.Focus();
		}

		/// <summary>
		/// Implemented explicitly, so callers that go through the interface read and write the
		/// control's DataContext.
		/// </summary>
		object IEntityLookupContentView.DataContext
		{
			get { return DataContext; }
			set { DataContext = value; }
		}
	}
}
