namespace Fenrario.Apex.Client.Common.Core.Commands.Common
{
    /// <summary>
    /// The actions a message to the manifest's displays asks for.
    /// </summary>
    public enum CommandAction
    {
        /// <summary>
        /// As the only member, value 0, an unset CommandAction reads as this.
        /// </summary>
        DisplayRefreshRequested
    }
}
