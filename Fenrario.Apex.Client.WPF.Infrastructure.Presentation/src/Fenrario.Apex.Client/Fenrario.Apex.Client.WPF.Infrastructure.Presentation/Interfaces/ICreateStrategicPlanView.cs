using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition of the CreateStrategicPlanView.
  /// </summary>
  public interface ICreateStrategicPlanView
  {
    /// <summary>
    /// The view model for create strategic plan.
    /// </summary>
    ICreateStrategicPlanViewModel ViewModel { get; set; }
  }
}
