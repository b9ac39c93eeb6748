/*
 * List view model for master entities of type T that keeps its list in step with detail entities
 * of type U. RefreshMasterEntitiesFromDetails reads master keys from the details by reflection,
 * using DetailMasterKeyPropertyName, so that property must be set first. It then fetches those
 * masters in one unpaged OR query through a data service resolved from the container. Finally it
 * sorts them into updates, deletions and creations against the current list and focuses the last
 * updated master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class MasterDetailMasterListViewModel<T, U> : EntityListViewModel<T>, IMasterDetailMasterListViewModel<T, U> where T : AggregateRootEntity, new() where U : AggregateRootEntity, new()
    {
        public MasterDetailMasterListViewModel(IEntityDataService<T> entityDataService, Infrastructure.Services.ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService userMessageService, Common.Foundation.Interfaces.ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
        }

        /// <summary>
        /// One EqualTo expression per key is joined under a single OrExpression. For example, keys
        /// 7 and 9 with "EntityKey" give EntityKey = 7 OR EntityKey = 9. All properties of the
        /// matches are included, and paging is off.
        /// </summary>
        private List<X> FetchEntitiesGivenKeys<X>(IEnumerable<long> entityKeys, string queryProperty)
        {
            var options = new RetrievalOptions()
            {
                Paged = false,
                ReturnTotalItems = true,
                PropertyInclusionMode = PropertyInclusionMode.All,
                Type = typeof(X).Name,
            };

            var expressions = new List<SimpleExpressionBase>();
            foreach(var key in entityKeys)
            {
                expressions.Add(new EqualToExpression()
                {
                    PropertyName = queryProperty,
                    Value = key
                });
            }

            options.Expression = new OrExpression()
            {
                Expressions = expressions.ToArray()
            };

            var retriever = Container.Resolve<IEntityDataService<X>>();
            return retriever.Retrieve(options);
        }

        private List<long> GetKeysFromDetails(List<U> details, string detailMasterKeyPropertyName)
        {
            List<long> keys = new List<long>();
            // Dots are removed from the property name, so "Master.EntityKey" is looked up as a
            // single property "MasterEntityKey" on U. The value is cast to long?, so that property
            // must hold a long.
            PropertyInfo prop = (typeof(U)).GetProperty(detailMasterKeyPropertyName.Replace(".", ""));
            foreach(var detail in details)
            {
                long? id = (long?)prop.GetValue(detail, null);
                if (id.HasValue)
                {
                    // Duplicate keys are dropped, and the keys stay in the order they are first
                    // seen.
                    if (!keys.Contains(id.Value))
                    {
                        keys.Add(id.Value);
                    }
                }
            }
            return keys;
        }

        public void RefreshMasterEntitiesFromDetails(List<U> details, bool refreshIfMissing = true)
        {
            List<long> keys = GetKeysFromDetails(details, DetailMasterKeyPropertyName);
            List<T> foundEntities = FetchEntitiesGivenKeys<T>(keys, "EntityKey");
            List<T> createEntities = new List<T>();
            List<T> deleteEntities = new List<T>();
            List<T> updateEntities = new List<T>();
            foreach(var key in keys)
            {
                // A key with no match in the retrieval is treated as gone. A new T carrying only
                // that key is passed to DeleteEntities.
                var entity = foundEntities.Find(x => x.EntityKey == key);
                if (entity == null)
                {
                    deleteEntities.Add(new T() { EntityKey = key });
                }
                else
                {
                    // A master already in the list is updated. One not in the list is added only
                    // when refreshIfMissing is true.
                    if (EntitiesContains(entity))
                    {
                        updateEntities.Add(entity);
                    }
                    else if (refreshIfMissing)
                    {
                        createEntities.Add(entity);
                    }
                }
            }
            // The changes are applied in this order: updates, then deletions, then creations.
            UpdateEntities(updateEntities);
            DeleteEntities(deleteEntities);
            CreateEntities(createEntities);
            if (updateEntities.Count > 0)
            {
                // Resetting to default first makes the next assignment a change even when that
                // entity was already focused. The selection is then replaced by just the last
                // updated master.
                FocusedItem = default(T);
                FocusedItem = updateEntities[updateEntities.Count - 1];
                SelectedItems.Clear();
                SelectedItems.Add(FocusedItem);
            }
        }

        #region properties

        public IMasterDetailDetailListViewModel<U> DetailListViewModel { get; set; }

        public string DetailMasterKeyPropertyName { get; set; }
        #endregion
    }
}
