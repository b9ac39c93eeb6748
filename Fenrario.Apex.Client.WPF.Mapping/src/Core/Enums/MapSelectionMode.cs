namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// How the user selects map items on a map.
    /// </summary>
    public enum MapSelectionMode
    {
        /// <summary>
        /// Nothing can be selected.
        /// </summary>
        None,

        /// <summary>
        /// One item at a time.
        /// </summary>
        Single,

        /// <summary>
        /// Several items, adding to the selection with CTRL held down.
        /// </summary>
        Multi,

        /// <summary>
        /// Several items, every click adding to the selection.
        /// </summary>
        MultiDefault,

        /// <summary>
        /// Several items, adding with CTRL held down or by drawing a lasso.
        /// </summary>
        MultiWithLasso,

        /// <summary>
        /// One item with a single click.
        /// </summary>
        SingleClick,

        /// <summary>
        /// One item with a double click.
        /// </summary>
        DoubleClick,

        /// <summary>
        /// Items are added or moved.
        /// </summary>
        AddMove,

        /// <summary>
        /// A location is picked to be geocoded.
        /// </summary>
        Geocode,

        /// <summary>
        /// Selection as a regional manager makes it.
        /// </summary>
        RegionalManager,

        /// <summary>
        /// Items are selected.
        /// </summary>
        Selection,

        /// <summary>
        /// Any item can be selected.
        /// </summary>
        Unrestricted,

        /// <summary>
        /// The map is zoomed.
        /// </summary>
        Zoom
    }
}
