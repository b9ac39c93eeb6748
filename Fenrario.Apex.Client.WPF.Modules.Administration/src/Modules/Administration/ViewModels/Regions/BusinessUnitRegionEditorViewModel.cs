namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    #region Imports

    using System;
    using System.Collections.Generic;
    using Common.Core.Models;
    using Foundation.Interfaces;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Common.Foundation.Interfaces;
    using Resources;


    #endregion

    /// <summary>
    /// View model for BusinessUnitRegion editor
    /// </summary>
    public class BusinessUnitRegionEditorViewModel : EntityEditorViewModel<BusinessUnitRegion>
    {
        #region Members

        /// <summary>
        /// BusinessUnit data service to be used with this editor.
        /// </summary>
        private readonly IEntityDataService<BusinessUnit> _businessUnitDataService;

        /// <summary>
        /// Region data service to be used with this editor.
        /// </summary>
        private readonly IEntityDataService<Region> _regionDataService;

        #endregion

        #region Constructors

        ///<summary>
        /// Initializes a new instance of the <see cref="BusinessUnitRegionEditorViewModel"/>.
        ///</summary>
        ///<param name="container"><see cref="IUnityContainer"/></param>
        ///<param name="userMessageService"></param>
        ///<param name="customLogger"></param>
        ///<param name="businessUnitDataService"></param>
        ///<param name="regionDataService"></param>
        public BusinessUnitRegionEditorViewModel(IUnityContainer container,
                                                 IUserMessageService userMessageService,
                                                 ICustomLogger customLogger,
                                                 IEntityDataService<BusinessUnit> businessUnitDataService,
                                                 IEntityDataService<Region> regionDataService)
            : base(container, null, userMessageService, customLogger)
        {
            _businessUnitDataService = businessUnitDataService;
            _regionDataService = regionDataService;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the current entity.
        /// </summary>
        protected override void DeleteCurrentEntity()
        {
        }

        /// <summary>
        /// Saves the current entity.
        /// </summary>
        /// <param name="view">Current view.</param>
        protected override void SaveCurrentEntity(object view)
        {
            // A fresh entity is built on every save and filled by PrepareItem, so nothing from an
            // earlier save carries over.
            var domainEntity = new BusinessUnitRegion();
            var result = false;

            // Setting Action identifier
            if (EditorMode == EntityEditorMode.Clone)
            {
                domainEntity.Action = ActionType.None;
            }
            else
            {
                domainEntity.Action = ActionType.Edit;
            }
            // The dirty flags are read before PrepareItem runs, so they reflect the edits made in
            // the form before it is converted.
            var currentViewModel = CurrentItemViewModel as BusinessUnitRegionViewModel;
            var businessUnitDirty = currentViewModel.BusinessUnitViewModel.HasUnsavedChanges;
            var regionDirty = currentViewModel.RegionViewModel.HasUnsavedChanges;

            CurrentItemViewModel.PrepareItem(ref domainEntity);

            var businessUnits = new List<BusinessUnit>
                {
                    domainEntity.BusinessUnit
                };
            var regions = new List<Region>
                {
                    domainEntity.Region
                };

            // Saving Business Unit Region through data services
            if (EditorMode == EntityEditorMode.Clone)
            {
                // In clone mode a child is sent only if it has unsaved changes. If neither has
                // changes, result stays false and the editor does not advance.
                if (businessUnitDirty)
                {
                    result = _businessUnitDataService.Update(businessUnits);
                }
                if (regionDirty)
                {
                    // The non-short-circuit | makes sure the region update runs even when the
                    // business unit update already returned true or false.
                    result = result | _regionDataService.Update(regions);
                }
            }
            else
            {
                result = _businessUnitDataService.Create(businessUnits);
                // Both Create calls always run; the editor advances if either one reports success.
                result = result | _regionDataService.Create(regions);
            }

            if (result)
            {
                GoToNextEntity(view);
            }
        }

        /// <summary>
        /// Gets value indicating if current user possess permission to save entity.
        /// </summary>
        protected override bool GetSavePermission()
        {
            // Saving needs save rights on both BusinessUnit and Region, because one save writes
            // both.
            return UserPermissions.Current.CanSave(typeof(BusinessUnit)) && UserPermissions.Current.CanSave(typeof(Region));
        }

        /// <summary>
        /// Deletion is never permitted in this editor, which matches the empty DeleteCurrentEntity.
        /// </summary>
        protected override bool GetDeletePermission()
        {
            return false;
        }
        #endregion
    }
}
