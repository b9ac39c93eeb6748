using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>
    /// Interface for entity toolbars.
    /// </summary>
    /// <typeparam name="T">Entity to use for toolbar actions.</typeparam>
    public interface IEntityToolbar<T> : IEntityToolbar where T : DomainEntity
    {
        /// <summary>Gets or sets the view model.</summary>
        /// <value>The view model.</value>
        IEntityToolbarViewModel<T> ViewModel { get; set; }
        
        /// <summary>
        /// Enable Export button
        /// </summary>
        /// <param name="command">The command that will be executed when export is chosen.</param>
        void EnableExport(ICommand command);

        /// <summary>
        /// Enable Print Button
        /// </summary>
        /// <param name="command">The command that will be executed when print is chosen.</param>
        void EnablePrint(ICommand command);

        /// <summary>
        /// Enable Remove button
        /// </summary>
        /// <param name="command">The command that will be executed when remove is chosen.</param>
        void EnableRemove(ICommand command);
    }

    /// <summary>
    /// Interface for entity toolbars, whatever their entity.
    /// </summary>
    public interface IEntityToolbar
    {
    }
}
