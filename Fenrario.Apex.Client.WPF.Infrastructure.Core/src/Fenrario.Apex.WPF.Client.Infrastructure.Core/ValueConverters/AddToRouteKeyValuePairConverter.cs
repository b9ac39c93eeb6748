/*
 * Key/value pair converter for the AddToRoute enum nested in OrderImportParameters, inheriting all
 * behaviour unchanged.
 */
using static Fenrario.Apex.Client.Common.Core.Models.OrderImportParameters;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class AddToRouteKeyValuePairConverter : EnumToKeyValuePairConverter<AddToRoute>
    {
    }
}
