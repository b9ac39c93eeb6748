using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Define the required interface members for the base list view model.
  /// </summary>
  public interface IBaseListViewModel
  {
    /// <summary>
    /// Indicates whether related items can be edited from the current entity being edited.  
    /// This is used to control enablement of related item tab controls.
    /// </summary>
    bool AllowEditOfRelatedItems { get; set; }
  
    /// <summary>
    /// Gets or sets a value indicating whether or not this view model is presently in a visible state.
    /// </summary>
    bool IsVisible { get; set; }
  }
}
