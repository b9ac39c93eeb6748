/*
 * Street edit choice; Single is zero, so an unset value reads as Single.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    public enum StreetEditMode { Single, Multiple };
}
