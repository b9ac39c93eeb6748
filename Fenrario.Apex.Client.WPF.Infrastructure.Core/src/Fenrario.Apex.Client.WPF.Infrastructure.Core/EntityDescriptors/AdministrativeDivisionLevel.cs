namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The levels of the administrative divisions of an address; the value is the index of the level's descriptor
    /// among the address admin division descriptors.
    /// </summary>
    public enum AdministrativeDivisionLevel
    {
        /// <summary>
        /// Zero-based so each level indexes its descriptor directly; don't renumber or reorder.
        /// </summary>
        Level1 = 0,
        Level2 = 1,
        Level3 = 2,
        Level4 = 3,
        Level5 = 4
    }
}
