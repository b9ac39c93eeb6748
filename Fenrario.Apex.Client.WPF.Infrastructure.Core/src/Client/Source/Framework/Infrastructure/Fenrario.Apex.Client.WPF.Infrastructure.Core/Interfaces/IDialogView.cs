namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

    /// <summary>
    /// Interface that should be implemented by all Views that are considered Dialogs.  Dialogs implement a standard set of functionality that is used consistently across all such dialogs.
    /// This minimizes the amount of redundant code needing to be written for these types of Views.
    /// </summary>
    public interface IDialogView : IResizingAwareView, IRegionView, ICloseableView
    {
        /// <summary>
        /// Gets or sets the settings that the dialog uses to manage its own lifecycle.
        /// </summary>
        DialogViewSettings Settings { get; set; }

        /// <summary>
        /// Gets the DialogViewModel. If not null, it should be the same as this View's ViewModel.
        /// </summary>
        IDialogViewModel DialogViewModel { get; }
    }
}
