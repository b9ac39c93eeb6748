/*
 * Re-fetches a set of aggregate-root entities by key and announces what changed. Refresh first
 * asks for property options by publishing a RequestPropertyOptionsEvent and waiting for it on the
 * UI thread; subscribers fill a shared dictionary with the keys that still matter. One
 * key-filtered retrieval per dictionary entry is then sent through the entity data service in a
 * single MultiRetrieve call. Returned entities are published as updated, and any requested key
 * missing from the result is published as deleted, using a stub entity that carries only the key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class EntityRefreshDataService<T> : IEntityRefreshDataService<T> where T : AggregateRootEntity, new()
    {
        #region Private Fields

        private readonly IEventAggregator _eventAggregator;
        private readonly IEntityDataService<T> _entityDataService;

        #endregion Private Fields

        #region Public Constructors

        public EntityRefreshDataService(IEventAggregator eventAggregator, IEntityDataService<T> entityDataService)
        {
            _eventAggregator = eventAggregator;
            _entityDataService = entityDataService;
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Builds a query for exactly one entity: an EntityKey equality filter, with the
        /// subscriber-supplied property options applied in exclusion mode.
        /// </summary>
        private RetrievalOptions GetRetrievalOptions(long entityKey, PropertyOptions options)
        {
            var retrievalOptions = new RetrievalOptions
                {
                    ReturnTotalItems = true,
                    Type = typeof (T).Name,
                    Expression = GetExpressionForEntityKey(entityKey),
                    PropertyInclusionMode = PropertyInclusionMode.ExclusionList,
                    PropertyOptions = options
                };
            return retrievalOptions;
        }

        private EqualToExpression GetExpressionForEntityKey(long entityKey)
        {
            return new EqualToExpression
            {
                PropertyName = "EntityKey",
                Value = entityKey
            };
        }


        #endregion Private Methods


        #region IEntityRefreshDataService<T> Implementation


        public void Refresh(List<long> entityKeys, RetrievalInformation info = null)
        {
            // make sure we only get one of each type
            entityKeys = entityKeys.Distinct().ToList();

            // Filled by event subscribers; only keys they add are retrieved, so a key no
            // subscriber adds is skipped.
            var propertyOptionsDictionary = new Dictionary<long, PropertyOptions>();
            var payLoad = new RequestPropertyOptionsPayLoad<T>(propertyOptionsDictionary, entityKeys);
            // Waits for the subscribers before going on, because the dictionary must be complete
            // before the loop below reads it.
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<T>>().PublishOnUIAndWait(payLoad);
            
            var retrievalOptions = new List<RetrievalOptions>();

            foreach (var keyValuePair in propertyOptionsDictionary)
                retrievalOptions.Add(GetRetrievalOptions(keyValuePair.Key, keyValuePair.Value));

            // With no entries nothing is sent and no event is published.
            if (retrievalOptions.Count > 0)
            {
                // retrieve the data
                var retrieveEntities = _entityDataService.MultiRetrieve(retrievalOptions.ToArray(), info);
                if (retrieveEntities.Count > 0)
                {
                    // publish the updated entities
                    _eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().PublishOnUI(retrieveEntities);
                }

                // check for deleted entities
                if (propertyOptionsDictionary.Count != retrieveEntities.Count)
                {
                    var deletedEntities = new List<T>();

                    foreach (var entityKey in propertyOptionsDictionary.Keys)
                    {
                        if (retrieveEntities.Find(c => c.EntityKey == entityKey) == null)
                            deletedEntities.Add(new T() { EntityKey = entityKey });
                    }

                    // publish the deleted entities
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<T>>().PublishOnUI(deletedEntities);
                }
            }
        }
        
        #endregion
    }
}
