using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition for application status.  
  /// </summary>
  public interface IApplicationStatusView
  {
    /// <summary>
    /// Gets or sets the view model of the application status view.
    /// </summary>
    IApplicationStatusViewModel ViewModel { get; set; }
  }
}
