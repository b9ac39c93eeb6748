namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// The states in which a map item is rendered; each state is drawn by its own overlay.
    /// </summary>
    public enum MapItemState
    {
        /// <summary>
        /// The item as it is drawn when nothing else applies.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Another name of <see cref="Default"/>.
        /// </summary>
        Normal = Default,

        /// <summary>
        /// The item is selected.
        /// </summary>
        Selected = 1,

        /// <summary>
        /// The item is being dragged, is a drop target, or is under the mouse.
        /// </summary>
        Interactive = 2
    }
}
