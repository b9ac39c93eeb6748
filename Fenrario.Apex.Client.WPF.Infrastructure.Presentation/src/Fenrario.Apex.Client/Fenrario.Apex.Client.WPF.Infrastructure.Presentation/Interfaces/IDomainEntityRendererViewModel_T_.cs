using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// This interface defines the members to support a DomainEntityRendererViewModel.
  /// </summary>
  public interface IDomainEntityRendererViewModel<T> : IBaseViewModel
  {
    /// <summary>
    /// The entity being rendered
    /// </summary>
    T Entity { get; set; }

    /// <summary>
    /// Provides the command for editing an item in the dataset.
    /// </summary>
    ICommand EditItemCommand { get; }

    /// <summary>
    /// Tooltip to be shown for the entity image
    /// </summary>
    string EntityImageTooltip { get; }

    /// <summary>
    /// Returns the appropriate image from the resources directory.
    /// </summary>
    System.Windows.Controls.Image EntityImage { get; }

    /// <summary>
    /// Gets or sets the color that will be used by the renderer to display a colored border.
    /// </summary>
    Brush BorderColor { get; set; }
  }
}
