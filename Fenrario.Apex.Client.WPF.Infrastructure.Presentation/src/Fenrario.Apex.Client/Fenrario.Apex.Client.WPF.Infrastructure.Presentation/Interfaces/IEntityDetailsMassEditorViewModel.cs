/*
 * Typed collection property mass editor for DomainEntity T that also exposes a typed detail list
 * view model.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityDetailsMassEditorViewModel<T> : IEntityCollectionPropertyMassEditorViewModel
        where T : Common.Core.Models.DomainEntity
    {
        #region Properties
        IEntityDetailListViewModel<T> EntityDetailListViewModel { get; }
        #endregion
    }
}
