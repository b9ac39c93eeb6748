/*
 * Generic renderer interface that redeclares Entities as an untyped object using new.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    public interface IDomainEntitiesRenderer<T> : IDomainEntitiesRenderer
    {
        new object Entities { get; set; }
    }
}
