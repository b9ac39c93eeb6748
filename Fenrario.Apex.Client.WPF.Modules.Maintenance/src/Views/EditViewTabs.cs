namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// The tabs of the service location geocode editor, in the order its view shows them.
    /// </summary>
    public enum ServiceLocationTabs
    {
        /// <summary>
        /// Members take values from zero in declaration order, so reordering or inserting members
        /// changes which tab each value refers to.
        /// </summary>
        BasicProperties,
        Geocode
    }

    /// <summary>
    /// The tabs of the cell set editor, in the order its view shows them.
    /// </summary>
    public enum CellSetTabs
    {
        BasicProperties,
        Cells,
        Map
    }

    /// <summary>
    /// The tabs of the cell editor, in the order its view shows them.
    /// </summary>
    public enum CellTabs
    {
        BasicProperties,
        Equipment,
        Map
    }
}
