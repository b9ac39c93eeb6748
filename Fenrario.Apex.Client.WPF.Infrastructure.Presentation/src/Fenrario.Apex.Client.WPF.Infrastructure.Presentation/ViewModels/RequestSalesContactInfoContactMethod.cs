/*
 * Two ways a sales contact can be requested: Email or Phone.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public enum RequestSalesContactInfoContactMethod
    {
        Email, Phone
    }
}
