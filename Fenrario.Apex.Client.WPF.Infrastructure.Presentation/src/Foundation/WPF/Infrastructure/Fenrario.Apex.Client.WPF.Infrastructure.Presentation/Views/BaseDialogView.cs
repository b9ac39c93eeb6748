/*
 * Base class for dialog views. Its Close does not close a window itself; it asks the dialog's view
 * model to close, passing the view. Size and resize properties are set by derived views in their
 * constructors, usually before the dialog is shown. IsResizingAllowed and SizeToContentMode have
 * protected setters, so only subclasses choose them.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class BaseDialogView : BaseView, IDialogView, IResizingAwareView
    {
        public DialogViewSettings Settings { get; set; }

        public IDialogViewModel DialogViewModel
        {
            get { return DataContext as IDialogViewModel; }
        }

        public bool IsResizingAllowed { get; protected set; }

        public SizeToContent SizeToContentMode { get; protected set; }

        public Size? DefaultSize { get; set; }

        public double? DefaultWidth { get; set; }

        public double? DefaultHeight { get; set; }

        /// <summary>
        /// Does nothing when DataContext is not an IDialogViewModel. Otherwise it runs the view
        /// model's Close command with this view as the parameter.
        /// </summary>
        public override void Close()
        {
            if (DialogViewModel != null)
                DialogViewModel.Close.Execute(this);
        }
    }
}
