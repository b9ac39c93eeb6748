using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition of the CreateRoutesView.
  /// </summary>
  public interface ICreateRoutesView
  {
    /// <summary>
    /// The view model for create routes.
    /// </summary>
    ICreateRoutesViewModel ViewModel { get; set; }
  }
}
