using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// A detail list that shows only the entities whose MasterKeyPropertyName equals
    /// MasterKeyValue.
    /// </summary>
    public class MasterDetailDetailListViewModel<T> : EntityListViewModel<T>, IMasterDetailDetailListViewModel<T> where T : AggregateRootEntity, new()
    {
        public MasterDetailDetailListViewModel(IEntityDataService<T> entityDataService, Infrastructure.Services.ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService userMessageService, Common.Foundation.Interfaces.ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // View settings are not saved automatically. The list starts with only the single
            // canned configuration registered below.
            AutomaticallySaveViewConfigurations = false;
            ClearActiveCannedViewConfigurations();
            // This is the one true guide and will never change. We build our own configurations from this one, so
            // this one should never be changed.
            AddCannedViewConfiguration(_masterDetailDetailViewGuid, null, null);
            ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
        }
        public override void Initialize()
        {
            // Base initialization is skipped until a master key property is known. Otherwise the
            // list would load without the master filter.
            if (MasterKeyPropertyName != null)
            {
                UpdateActiveViewConfigurationExpressions();
                base.Initialize();
            }
        }
        public override void UpdateEntities(List<T> entities)
        {
            // for the detail master version of this, we never want to update unless the item already exists
            // this is because we only know about a small portion of the total entities (paging)
            // so if I update an entity which exists to a value which makes me an entity which matches the query
            // depending on data state, it's possible I will have the entity but not all of the entities which qualify
            // so the event will fail to update the list properly.
            if (entities.Count == 0) return;
            // Only entities that Update accepts are reported. New entities are never added through
            // this path. When none are accepted, no event is raised.
            List<T> updated = new List<T>();
            foreach(var entity in entities)
            {
                if (Update(entity))
                {
                    updated.Add(entity);
                }
            }

            if (updated.Count > 0)
            {
                FireEntitiesChanged(new CollectionChangedEventArgs<T>(CollectionChangedType.Changed, updated));
            }
        }

        // Other than initialize and destroy, we don't want to save anything, since we're a slave view basically.
        protected override void SavePersistableSettings() { }
        /// <summary>
        /// The same fixed key registered in the constructor, so the default is always that canned
        /// configuration.
        /// </summary>
        protected override Guid DefaultViewConfigurationKey { get { return _masterDetailDetailViewGuid; } }
        private void UpdateActiveViewConfigurationExpressions()
        {
            if (ActiveViewConfiguration != null)
            {
                // All expressions are replaced by the one master key equality, then the working
                // view is rebuilt. Nothing happens while no configuration is active.
                ActiveViewConfiguration.Expressions.Clear();
                ActiveViewConfiguration.Expressions.Add(new EqualToExpression() { PropertyName = MasterKeyPropertyName, Value = MasterKeyValue });
                BuildWorkingView();
            }
        }

        #region Properties

        public string MasterKeyPropertyName
        {
            get { return _masterKeyPropertyName; }
            set
            {
                if (value != _masterKeyPropertyName)
                {
                    _masterKeyPropertyName = value;
                    UpdateActiveViewConfigurationExpressions();
                }
            }
        }

        public long? MasterKeyValue
        {
            // An unset value reads as -1, so the filter compares against -1 rather than null.
            get { return _masterKeyValue ?? -1; }
            set
            {
                if (value != _masterKeyValue)
                {
                    _masterKeyValue = value;
                }
                // The filter is rebuilt even when the value is unchanged, so reassigning the same
                // key refreshes the working view.
                UpdateActiveViewConfigurationExpressions();
            }
        }
        #endregion

        #region privates
        private long? _masterKeyValue = null;
        private string _masterKeyPropertyName = null;
        /// <summary>
        /// Referenced by both the constructor and DefaultViewConfigurationKey, so both must keep
        /// the same value.
        /// </summary>
        private Guid _masterDetailDetailViewGuid = new Guid("6E203DC7-49AD-42ce-87D2-4C6DB92F436E");
        #endregion
    }
}
