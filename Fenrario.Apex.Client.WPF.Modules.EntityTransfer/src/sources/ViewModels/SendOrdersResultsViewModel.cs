/*
 * Holds the results shown in a send-orders results dialog, with the title set on construction.
 * Populate stores the list it is given as Results.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class SendOrdersResultsViewModel : BaseDialogViewModel
    {
        public SendOrdersResultsViewModel() : base()
        {
            TitleInfo.Title = ProjectResources.SendOrdersResultsTitle;
        }

        public List<SendOrdersResult> Results { get; private set; }
        
        public void Populate(List<SendOrdersResult> results)
        {
            Results = results;
        }
    }
}
