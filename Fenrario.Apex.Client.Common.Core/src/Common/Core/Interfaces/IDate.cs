namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// Marks, as the type of a property descriptor, a property that holds a date without a time of day (the grids and editors show a date picker for it).
    /// </summary>
    public interface IDate
    {
    }
}
