namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// The identifiers of the drag and drop menu items of the recurring order actions.
    /// </summary>
    public enum CommandId
    {
        Insert
    }
}
