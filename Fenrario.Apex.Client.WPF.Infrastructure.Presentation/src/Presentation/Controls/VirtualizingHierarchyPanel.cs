using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// The items panel of lists whose items stand in a hierarchy, laid out in a virtualizing stack.
    /// </summary>
    public class VirtualizingHierarchyPanel : VirtualizingStackPanel
    {
    }
}
