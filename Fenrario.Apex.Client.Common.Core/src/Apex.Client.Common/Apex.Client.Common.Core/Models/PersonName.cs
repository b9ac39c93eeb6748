namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class PersonName
    {
    }
}
