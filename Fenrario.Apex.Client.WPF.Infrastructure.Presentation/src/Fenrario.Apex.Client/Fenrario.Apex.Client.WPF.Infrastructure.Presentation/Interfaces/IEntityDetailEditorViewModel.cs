using System;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Save and delete requests are raised through the two events, each carrying the item, so the
    /// subscriber decides how the request is carried out.
    /// </summary>
    public interface IEntityDetailEditorViewModel<T> : IEntityEditorViewModel<T>, IBaseViewModel
    {
        #region Events
        /// <summary>
        /// Event fires when the entity detail editor viewmodel is
        /// requesting that the item be saved. 
        /// </summary>
        event Action<T> RequestSaveEntity;

        /// <summary>
        /// Event fires when the entity detail editor viewmodel is
        /// requesting that the item be deleted. 
        /// </summary>
        event Action<T> RequestDeleteEntity;
        #endregion

        #region Properties
        /// <summary>
        /// Modifiable flag used to override the modify permission value for the view.
        /// </summary>
        bool HasModifyPermission { get; set; }
        #endregion
    }
}
