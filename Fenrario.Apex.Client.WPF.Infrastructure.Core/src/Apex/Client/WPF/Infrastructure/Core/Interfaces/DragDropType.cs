namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines the mouse button used for a drag and drop operation.
    /// </summary>
    public enum DragDropType
    {
        /// <summary>
        /// LeftClick is zero, so it is the default value.
        /// </summary>
        LeftClick,
        RightClick
    }
}
