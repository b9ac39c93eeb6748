/*
 * Supplies the view model for the SSOLogin dialog. The constructor copies the running
 * application's title into the dialog title when that application implements IApplicationInfo.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    public class SSOLoginViewModel : BaseDialogViewModel
    {        
        public SSOLoginViewModel(ITitleViewModel titleInfo, IUnityContainer container)
            :base(titleInfo)
        {
            var app = Application.Current as IApplicationInfo;
            // Otherwise the title keeps whatever value TitleInfo already holds.
            if (app != null)
            {
                TitleInfo.Title = app.Title; 
            }
        }
    }
}
