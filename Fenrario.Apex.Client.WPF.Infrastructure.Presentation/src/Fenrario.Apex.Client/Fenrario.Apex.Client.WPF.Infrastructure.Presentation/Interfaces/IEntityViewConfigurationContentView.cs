/*
 * Contract for the content of a view configuration editor. It exposes a parent UserControl,
 * minimum sizes, a DataContext, and RefreshHeight, which returns a height from filtering, columns
 * and sorting flags.
 */
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityViewConfigurationContentView
    {
        UserControl ParentView { get; set; }
        double MinHeight { get; set; }
        double MinWidth { get; set; }
        double RefreshHeight(bool filtering, bool columns, bool sorting);
        object DataContext { get; set; }
    }
}
