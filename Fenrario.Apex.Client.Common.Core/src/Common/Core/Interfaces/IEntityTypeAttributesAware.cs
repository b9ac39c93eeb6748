namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// Marks an entity type whose public static EntityTypeAttributes field describes it (read by EntityTypeAttributes.GetEntityTypeAttributes).
    /// </summary>
    public interface IEntityTypeAttributesAware
    {
    }
}
