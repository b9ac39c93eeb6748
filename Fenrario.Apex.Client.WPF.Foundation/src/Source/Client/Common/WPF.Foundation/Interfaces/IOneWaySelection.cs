namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// Marks a selection-aware object that only leads the selection: the SelectionManager hands its selection to the
    /// objects that are not one-way.
    /// </summary>
    public interface IOneWaySelection
    {
    }
}
