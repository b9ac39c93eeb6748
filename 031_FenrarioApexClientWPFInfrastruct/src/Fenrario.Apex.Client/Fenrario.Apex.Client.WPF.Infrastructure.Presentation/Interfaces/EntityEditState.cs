namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Enumeration of the edit states of an entity.
  /// </summary>
  public enum EntityEditState
  {
    New = 0,
    Existing = 1,
    Cloned = 2,
    EditingWithMappings = 3,
    Delete = 4,
    Unknown = 5,
    CopyWithValidation = 6,
    Read = 7
  }
}
