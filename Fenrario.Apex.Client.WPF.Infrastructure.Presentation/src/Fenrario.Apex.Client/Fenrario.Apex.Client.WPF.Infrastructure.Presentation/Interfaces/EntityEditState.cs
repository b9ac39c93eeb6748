namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Enumeration of the edit states of an entity.
  /// </summary>
  public enum EntityEditState
  {
    /// <summary>
    /// The explicit values let members be added without renumbering the existing ones.
    /// </summary>
    New = 0,
    Existing = 1,
    Cloned = 2,
    EditingWithMappings = 3,
    Delete = 4,
    Read = 5,
    RollForward = 6,
    View = 7,
    Rebuilt = 8,
    Unknown = 9,
    CopyWithValidation = 10
  }
}
