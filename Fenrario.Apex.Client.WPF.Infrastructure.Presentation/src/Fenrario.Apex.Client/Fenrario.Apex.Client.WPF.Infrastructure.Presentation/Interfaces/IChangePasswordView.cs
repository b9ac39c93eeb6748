using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition required for a ChangePasswordView.
  /// </summary>
  public interface IChangePasswordView : IDialogView
  {
    /// <summary>
    /// Gets or sets the view model of the change password view.
    /// </summary>
    IChangePasswordViewModel ViewModel { get; set; }
  }
}
