using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  /// <summary>
  /// Marker interface. It only restricts which payloads EntitiesUpdatedEventEx accepts.
  /// </summary>
  public interface IEntitiesUpdatedEventExPayload
  {
  }

  /// <summary>
  /// TPayload must implement IEntitiesUpdatedEventExPayload.
  /// </summary>
  public class EntitiesUpdatedEventEx<TPayload> : CompositePresentationEvent<TPayload> where TPayload : IEntitiesUpdatedEventExPayload
  {
  }

  public class EntitiesUpdatedEventExPayload<T> : IEntitiesUpdatedEventExPayload where T : DomainEntity
  {
    #region Constructor
    /// <summary>
    /// Pairs items by EntityKey, following the order of savedItems, so OriginalItems[i] matches
    /// UpdatedItems[i]. With no match Find returns null. With duplicate keys it takes the first.
    /// Example: itemsToSave keys {1,2}, savedItems keys {2,3} give Original [item2, null] and
    /// Updated [saved2, saved3].
    /// </summary>
    public EntitiesUpdatedEventExPayload(List<T> itemsToSave, List<T> savedItems)
    {
      OriginalItems = new List<T>();
      UpdatedItems = new List<T>();

      foreach (T savedItem in savedItems)
      {
        T originalItem = itemsToSave.Find(x => x.EntityKey == savedItem.EntityKey);

        OriginalItems.Add(originalItem);
        UpdatedItems.Add(savedItem);
      }
    }
    #endregion

    #region Methods & Properties

    /// <summary>
    /// List of entites that are updated after Save operation is completed
    /// </summary>
    public List<T> UpdatedItems { get; private set; }

    /// <summary>
    /// List of entites as they were before the Save operation
    /// </summary>
    public List<T> OriginalItems { get; private set; }

    #endregion Methods & Properties
  }
}
