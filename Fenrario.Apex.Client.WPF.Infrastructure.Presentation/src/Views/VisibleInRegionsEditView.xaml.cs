/*
 * Code-behind for a BaseView-derived edit view whose constructor only builds the element tree
 * defined in XAML. It adds no view model property or event handling of its own.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

    using DevExpress.Xpf.Editors;

    /// <summary>
    /// Interaction logic for VisibleInRegionsEditView.xaml
    /// </summary>
    public partial class VisibleInRegionsEditView : BaseView
    {
        public VisibleInRegionsEditView()
        {
           InitializeComponent();
        }
    }
}
