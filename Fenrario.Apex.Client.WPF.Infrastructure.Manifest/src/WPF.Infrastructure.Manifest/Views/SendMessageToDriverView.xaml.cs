/*
 * Code-behind for the dialog that sends a message to a driver. It takes its view model in the
 * constructor and copies the text of a chosen canned message into the message editor.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for SendMessageToDriverView.xaml
    /// </summary>
    public partial class SendMessageToDriverView : BaseDialogView
    {
        #region Ctor

        public SendMessageToDriverView(SendMessageToDriverViewModel viewModel)
        {
            // The DataContext is assigned before the XAML is loaded, so the view model is already
            // in place when its elements are created.
            this.ViewModel = viewModel;
            this.InitializeComponent();
        }

        #endregion

        #region Properties
        public SendMessageToDriverViewModel ViewModel
        {
            get
            {
                return DataContext as SendMessageToDriverViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Event Handlers

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used. When a selection is only removed,
            // AddedItems is empty and the text is left as it is; otherwise the editor's existing
            // text is replaced with the canned message.
            if (e.AddedItems.Count > 0)
            {
                var cannedMessage = e.AddedItems[0] as CannedTextMessage;
                this.MessageTextEdit.Text = cannedMessage.Message;
            }
        }
        #endregion
    }
}
