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
    Unknown = 4,
    CopyWithValidation = 5,
    Read = 6
  }
}
