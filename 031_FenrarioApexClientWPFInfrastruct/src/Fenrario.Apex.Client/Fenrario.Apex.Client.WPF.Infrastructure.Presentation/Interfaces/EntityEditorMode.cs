namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Enumeration of the modes an entity editor can operate in.
  /// </summary>
  public enum EntityEditorMode
  {
    CreateMultiple = 0,
    CreateSingle = 1,
    Clone = 2,
    Edit = 3,
    CreateTerritories = 4,
    Reload = 5,
    View = 6,
    Parented = 7,
  }
}
