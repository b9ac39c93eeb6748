using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Used to describe a view instance that can populate itself with entities.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IStandardEntityView<T> : IResizingAwareView
    {
        /// <summary>
        /// Typed by the same T as the view, so the view and its view model always deal with the
        /// same entity type.
        /// </summary>
        IEntityViewModel<T> ViewModel { get; }

        /// <summary>
        /// Gets and sets if the view supports adding description to the entities being populated on the view.
        /// </summary>
        bool IsStandardDescribable { get; }
        
        /// <summary>
        /// Gets a string as the identifer caption for the identifer column, if at all it has one.
        /// </summary>
        string IdentifierCaption { get; }

        /// <summary>
        /// Gets a boolean indicating whether the identifier textbox is visible on the view using this interface.
        /// </summary>
        bool IsIdentifierVisible{ get; }
    }
}
