// Stands in for Prism 4 (Microsoft.Practices.Prism.Modularity): a module of the application, which the bootstrapper's
// InitializeModules step initializes.
namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }
}
