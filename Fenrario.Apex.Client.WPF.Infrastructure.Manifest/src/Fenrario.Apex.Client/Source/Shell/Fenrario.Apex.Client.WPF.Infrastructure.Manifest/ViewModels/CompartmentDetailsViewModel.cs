/*
 * Adds a compartment-details view model on top of the shared manifest base: the constructor
 * forwards its services and data store to the base, and a typed DataStore property reads and
 * writes the base store.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  using Microsoft.Practices.Unity;
  using Fenrario.Apex.Client.Common.Foundation.Interfaces;
  using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

  /// <summary>
  /// Encapsulates the details of the compartment.
  /// </summary>
  public class CompartmentDetailsViewModel : BaseManifestViewModel
  {
    public CompartmentDetailsViewModel(
      CompartmentDetailsDataStore dataStore,
      ICustomLogger logger,
      IUserMessageService messageService,
      IManifestViewCache manifestViewCache,
      IUnityContainer container)
      : base(
        userMessageService: messageService, 
        manifestViewCache: manifestViewCache, 
        logger: logger, 
        container: container, 
        dataStore: dataStore
        )
    {
    }

    /// <summary>
    /// Gets and sets a reference to the compartment details data store.
    /// </summary>
    public CompartmentDetailsDataStore DataStore
    {
      get
      {
        // Uses as, so a base store of any other type reads back as null instead of throwing.
        return base.DataStore as CompartmentDetailsDataStore;
      }

      set
      {
        // Writes through to the base, so both properties share one store.
        base.DataStore = value;
      }
    }
  }
}
