/*
 * Dialog view model that only sets a fixed debug title at construction.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class CannedLayoutXmlViewModel : BaseDialogViewModel
    {
        public CannedLayoutXmlViewModel()
        {
            TitleInfo.Title = "DEBUG -- Canned Layout XML";
        }
    }
}
