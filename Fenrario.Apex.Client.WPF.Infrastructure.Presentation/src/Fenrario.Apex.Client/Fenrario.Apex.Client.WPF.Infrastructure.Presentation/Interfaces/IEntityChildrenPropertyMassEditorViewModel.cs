using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// The view model that edits the children property of several entities at once.
    /// </summary>
    public interface IEntityChildrenPropertyMassEditorViewModel<T>
        : IEntityMassEditorViewModel<T>, IEntityCollectionPropertyMassEditorViewModel
        where T : DomainEntity
    {
    }
}
