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
    EditChildrenGrandchildrenAndSiblings = 5
  }
}
