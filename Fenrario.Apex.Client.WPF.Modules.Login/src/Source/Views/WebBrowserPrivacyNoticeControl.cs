using Fenrario.Apex.Client.WPF.Infrastructure.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Browser control showing the privacy notice page.
    /// </summary>
    public class WebBrowserPrivacyNoticeControl : WebBrowserControl
    {
    }
}
