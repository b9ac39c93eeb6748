/*
 * View model contract for a view's status text with an optional progress bar, an optional cancel
 * button bound to a command, and a focus display flag.
 */
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    public interface IViewStatusViewModel
    {
        string Status { get; set; }
        bool IsProgressBarEnabled { get; set; }
        IProgressBarViewModel ProgressBarViewModel { get; set; }
        bool ShowCancelButton { get; set; }
        ICommand CancelCommand { get; set; }
        bool DisplayWithFocus { get; set; }
    }
}
