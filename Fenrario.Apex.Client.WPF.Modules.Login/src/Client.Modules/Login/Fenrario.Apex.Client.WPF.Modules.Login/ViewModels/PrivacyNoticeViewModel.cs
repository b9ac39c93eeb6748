/*
 * Supplies the view model for a privacy notice dialog. The constructor sets the dialog title from
 * a localized resource, but only when the running application implements IApplicationInfo.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Login.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    public class PrivacyNoticeViewModel : BaseDialogViewModel
    {
        public PrivacyNoticeViewModel(ITitleViewModel titleInfo, IUnityContainer container)
            :base(titleInfo)
        {
            // The check only gates the title; none of the application's own members are read.
            if (Application.Current is IApplicationInfo)
            {
                TitleInfo.Title = ProjectResources.Help_Menu_PrivacyPolicy_Title; 
            }
        }
    }
}
