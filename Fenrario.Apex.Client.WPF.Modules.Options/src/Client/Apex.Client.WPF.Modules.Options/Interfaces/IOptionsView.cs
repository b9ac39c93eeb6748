using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Interfaces
{
    /// <summary>
    /// Interface for options container window views
    /// </summary>
    public interface IOptionsView : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        /// <summary>
        /// Gets or sets the view model that populates and saves the options dialog
        /// </summary>
        IOptionsViewModel ViewModel { get; set; }
    }
}
