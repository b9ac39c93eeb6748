/*
 * Places a Depot grid inside this user control. A caller builds the EntityGridControl<Depot> and
 * hands it to SetGridControl, which makes it the content of the entityGridControl element. When
 * the control loads, focus moves to that element.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using Fenrario.Apex.Client.Common.Core.Models;
    using ViewModels;

    /// <summary>
    /// Interaction logic for DepotLookupContentView.xaml
    /// </summary>
    public partial class DepotLookupContentView : UserControl     
    {
        public DepotLookupContentView()
        {
            InitializeComponent();
        }

        public void SetGridControl(EntityGridControl<Depot> gridControl)
        {
            this.entityGridControl.Content = gridControl;
        }

        /// <summary>
        /// Runs once the control is loaded, because an element has to be in the visual tree before
        /// Focus can succeed.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.entityGridControl.Focus();
        }

    }
}
