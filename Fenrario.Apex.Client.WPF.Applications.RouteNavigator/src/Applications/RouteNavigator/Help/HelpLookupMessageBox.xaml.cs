using System.Windows;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Help
{
    /// <summary>
    /// Shows where a help identifier leads; its text can be copied.
    /// </summary>
    public partial class HelpLookupMessageBox : Window
    {
        public HelpLookupMessageBox(string message)
        {
            InitializeComponent();

            // This is set after InitializeComponent, which is what creates MessageText.
            MessageText.Text = message;
        }
    }
}
