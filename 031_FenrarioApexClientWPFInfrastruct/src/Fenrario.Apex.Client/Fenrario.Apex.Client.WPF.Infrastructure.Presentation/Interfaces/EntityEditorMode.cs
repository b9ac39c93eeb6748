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
    Default = 4,
    CreateTerritories = 5,
    Reload = 6,
    View = 7,
    Parented = 8,
    EditChildrenGrandchildrenAndSiblings = 9,
    Continuous = 10,
    Standard = 11,
    DeleteMultiple = 12,
    Add = 13,
    New = 14,
    AssignNew = 15,
  }
}
