/*
 * Adds region ownership to entity editing. Populate records a region key, taken from the current
 * SingleRegionContext for a new entity and from the item itself otherwise. PrepareItem writes that
 * key onto the item after the base preparation, so Populate must run first or the key written is
 * 0.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public abstract class RegionBasedEntityViewModel<T> : EntityViewModel<T>
        where T : RegionBasedAggregateRootEntity
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionBasedEntityViewModel{T}"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        protected RegionBasedEntityViewModel(string title) : base(title) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegionBasedEntityViewModel{T}"/> class.
        /// </summary>
        protected RegionBasedEntityViewModel() { }

        #endregion

        #region Data Elements

        /// <summary>
        /// Holds on to the RegionEntityKey
        /// </summary>
        private long _regionEntityKey;

        #endregion

        #region Public Methods

        public override void Populate(T item, EntityEditState editState,
                                      Collection<T> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            // The test uses the EditState property after the base call rather than the editState
            // argument. A new entity takes the region key of the SingleRegionContext obtained
            // through ServiceLocator.
            if (EditState == EntityEditState.New)
            {
                var srContext = ServiceLocator.Current.GetInstance<SingleRegionContext>();
                _regionEntityKey = (long) srContext.RegionEntityKey;
            }
            else
            {
                _regionEntityKey = item.RegionEntityKey;
            }
        }

        public override void PrepareItem(ref T item)
        {
            base.PrepareItem(ref item);
            // Set after base.PrepareItem, so the recorded key replaces whatever the base left in
            // the item.
            item.RegionEntityKey = _regionEntityKey;
        }

        #endregion
    }
}
