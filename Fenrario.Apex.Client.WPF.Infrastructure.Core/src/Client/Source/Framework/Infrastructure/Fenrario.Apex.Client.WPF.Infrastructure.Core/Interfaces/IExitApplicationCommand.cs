namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Windows.Input;

    /// <summary>
    /// Exits the application in a graceful manner.
    /// </summary>
    public interface IExitApplicationCommand : ICommand
    {
    }
}
