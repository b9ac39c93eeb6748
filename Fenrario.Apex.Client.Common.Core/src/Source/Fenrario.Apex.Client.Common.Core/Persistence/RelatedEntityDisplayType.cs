namespace Fenrario.Apex.Client.Common.Core.Persistence
{
  /// <copydoc cref="FastReflectionLib.RelatedEntityDisplayType" />
  public enum RelatedEntityDisplayType
  {
    /// <copydoc cref="FastReflectionLib.RelatedEntityDisplayType.DescriptionOnly" />
    DescriptionOnly,
    /// <copydoc cref="FastReflectionLib.RelatedEntityDisplayType.IdentifierOnly" />
    IdentifierOnly,
    /// <copydoc cref="FastReflectionLib.RelatedEntityDisplayType.IdentifierAndDescription" />
    IdentifierAndDescription
  }
}
