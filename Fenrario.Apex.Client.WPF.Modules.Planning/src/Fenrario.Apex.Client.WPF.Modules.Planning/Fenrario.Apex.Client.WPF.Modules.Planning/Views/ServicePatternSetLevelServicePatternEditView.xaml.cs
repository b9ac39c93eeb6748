/*
 * Code-behind for a grid-based edit view. It switches on the DevExpress infinite-size option
 * before it builds its XAML.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for ServicePatternSetLevelServicePatternEditView.xaml
    /// </summary>
    public partial class ServicePatternSetLevelServicePatternEditView : BaseEntityView
    {
        public ServicePatternSetLevelServicePatternEditView()
        {
            // This is a static DevExpress setting, so it affects every grid in the process. It is
            // set before InitializeComponent so the grid in this view's XAML is created with it in
            // effect.
            DataControlBase.AllowInfiniteGridSize = true;
            this.InitializeComponent();
        }
    }
}
