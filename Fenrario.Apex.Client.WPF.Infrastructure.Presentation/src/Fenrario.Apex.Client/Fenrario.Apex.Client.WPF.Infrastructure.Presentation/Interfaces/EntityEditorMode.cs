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
    /// <summary>
    /// Several names share a value. Default, Continuous, Add and AssignNew all equal 0, Standard
    /// and New equal 1, DeleteMultiple equals 2, and no member has the value 4.
    /// </summary>
    Default = CreateMultiple,
    CreateTerritories = 5,
    Reload = 6,
    View = 7,
    Parented = 8,
    EditChildrenGrandchildrenAndSiblings = 9,
    Continuous = CreateMultiple,
    Standard = CreateSingle,
    DeleteMultiple = Clone,
    Add = CreateMultiple,
    New = CreateSingle,
    AssignNew = CreateMultiple,
  }
}
