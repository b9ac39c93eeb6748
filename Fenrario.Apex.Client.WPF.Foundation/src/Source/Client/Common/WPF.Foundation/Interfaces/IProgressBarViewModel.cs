using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// View model of a progress bar (ProgressBarControl).
    /// </summary>
    public interface IProgressBarViewModel : IBaseViewModel
    {
        #region Properties

        bool IsProgressBarIndeterminate { get; set; }

        double ProgressMinimum { get; set; }

        double ProgressMaximum { get; set; }

        double ProgressValue { get; set; }

        bool IsPercent { get; set; }

        /// <summary>
        /// ContentDisplayMode comes from DevExpress editors, so implementers depend on that
        /// library.
        /// </summary>
        ContentDisplayMode DisplayMode { get; set; }

        #endregion
    }
}
