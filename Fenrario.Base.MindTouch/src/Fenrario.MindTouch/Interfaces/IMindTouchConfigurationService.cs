/*
 * Exposes MindTouch connection settings plus lookups from a context key to a page id and from a
 * module to a MindTouch value.
 */
namespace Fenrario.Base.MindTouch.Interfaces
{
    public interface IMindTouchConfigurationService
    {
        string ApiKey { get; }
        string ServerUrl { get; }

        string MindTouchFenrarioServerUrl { get; }

        bool TryGetPageId(string identifier, out int id);
        bool TryGetMindTouchModuleFromRNAModule(string RNAModule, out string mindTouchValue);
    }
}
