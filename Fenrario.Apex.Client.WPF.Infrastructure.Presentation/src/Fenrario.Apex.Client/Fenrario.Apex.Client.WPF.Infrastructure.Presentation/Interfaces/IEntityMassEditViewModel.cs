/*
 * Per-item mass edit view model that extends the entity view model with a get-only ModelCopy of T.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityMassEditViewModel<T> : IEntityViewModel<T>
    {
        #region Properties

        T ModelCopy { get; }

        #endregion Properties

      
    }
}
