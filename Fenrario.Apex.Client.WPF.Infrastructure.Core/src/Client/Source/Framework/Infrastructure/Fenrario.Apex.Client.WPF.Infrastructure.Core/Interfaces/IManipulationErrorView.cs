namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// The interface that a manipulation error view must implement.
    /// </summary>
    public interface IManipulationErrorView : IDialogView
    {
        /// <summary>
        /// Gets or sets the view's model
        /// </summary>
        IManipulationErrorViewModel ViewModel { get;  set; }
    }
}
