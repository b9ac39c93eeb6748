/*
 * Backs a print-progress dialog whose caption is built from ReportName, and whose Close command
 * notifies RequestClose listeners and then disposes the view model.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using System.Windows.Input;
    using Client.WPF.Foundation.ViewModels;
    using Client.WPF.Infrastructure.Core.Interfaces;
    using Foundation.Commands;
    using Resources;

    public class PrintingDialogViewModel : BaseViewModel, IDialogViewModel
    {
        public PrintingDialogViewModel()
        {
            TitleInfo.Title = "Print Report";
            Close = new DelegateCommandEx<object>(CloseExecute, CanCloseExecute, true);
        }

        public string ReportName { get; set; }

        public string PrintCaption 
        {
            get
            {
                return string.Format(ProjectResources.PrintingMessage, ReportName);
            } 
            // The assigned value is ignored; setting any value only raises the change
            // notification, so bound views re-read the caption formatted from ReportName.
            set
            {
                OnPropertyChanged("PrintCaption");
            }
        }

        public event Action<object> RequestClose;

        /// <summary>
        /// Closes the dialog
        /// </summary>
        public ICommand Close { get; private set; }

        private bool CanCloseExecute(object o)
        {
            return true;
        }

        private void CloseExecute(object o)
        {
            if (RequestClose != null)
                RequestClose(o);
            // Listeners are notified first, with the command parameter passed on unchanged, and
            // disposal follows.
            Dispose();
        }
    }
}
