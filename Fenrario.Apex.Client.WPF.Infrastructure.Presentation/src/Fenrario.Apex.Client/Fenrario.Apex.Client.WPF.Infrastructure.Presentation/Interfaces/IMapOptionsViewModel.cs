using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// An interface for the Map Options view model.
    /// </summary>
    public interface IMapOptionsViewModel : IBaseViewModel
    {
        #region Commands
        /// <summary>
        /// SaveOptions is the only command. IMapOptionsLayoutViewModel offers Save and
        /// RequiresLogout as plain members, so a command handler can read RequiresLogout after
        /// calling Save.
        /// </summary>
        ICommand SaveOptions { get; }
        #endregion

        /// <summary>
        /// The underlying view model responsible for a particular 
        /// mapping configuration layout user control.
        /// </summary>
        IMapOptionsLayoutView DynamicUserControlView { get; set; }

        /// <summary>
        /// Populate the viewmodel based on the mapping configuration type.
        /// </summary>
        /// <param name="type"></param>
        void Populate(MapOptionsViewType type);
    }
}
