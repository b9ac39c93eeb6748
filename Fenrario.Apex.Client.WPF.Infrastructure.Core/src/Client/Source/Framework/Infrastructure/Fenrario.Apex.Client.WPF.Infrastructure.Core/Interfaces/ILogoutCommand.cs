namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Windows.Input;

    /// <summary>
    /// Logs the user out of the application; its parameter tells whether the settings are saved.
    /// </summary>
    public interface ILogoutCommand : ICommand
    {
    }
}
