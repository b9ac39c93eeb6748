using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Editor for Region entities. It overrides saving, navigation and deletion because a saved
    /// region can change the active region context, and a new region goes through a region-specific
    /// create call.
    /// </summary>
    public class RegionEditorViewModel : Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels.EntityEditorViewModel<Region>
    {
        private readonly IUnityContainer _container;
        private readonly IUserMessageService _messageService;

        #region Constructors

        /// <summary>
        /// Constructor for the main view model. Needed to pass the Service provided into the base view model.
        /// </summary>
        /// <param name="container">Injected because we need the CurrentRegion for security (we can't inject it into the method).</param>
        /// <param name="userMessageService">Service to allow us to provide messaging to the user.</param>
        public RegionEditorViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger) : base(container, null, userMessageService, customLogger)
        {
            _container = container;
            _messageService = userMessageService;
        }

        #endregion // Constructors

        #region Public Properties

        /// <summary>
        /// Provide a measure of permissions of current user.  The parent
        /// class will merely derive that the user has the right to save
        /// since the security will allow for an update not an add.
        /// </summary>
        protected override bool GetSavePermission()
        {
            // Resolved at call time rather than injected, so the check uses whatever session is
            // current when the save button state is evaluated.
            UserSession session = _container.Resolve<UserSession>();

            // Only role assignments scoped to the region being edited count. An admin role on some
            // other region does not grant save here, and the base rule decides instead.
            if (session.User.RoleAssignments.Where(ra => ra.RegionEntityKey.Equals(CurrentItem.EntityKey)).Any(ra => ra.Role.IsAdmin))
            {
                return true;
            }

            return base.GetSavePermission();
        }

        /// <summary>
        /// Overrides the base class, because the unnecessary parameter "rowHandle" required additional overriding to get it consumed by the new routine
        /// We need this overriding in order to remove the "rowHandle" that is unnecessary for this instance, and add the proper functionality for adding and updating a
        /// item correctly inside this class.
        /// </summary>
        /// <param name="view"></param>
        protected override void SaveCurrentEntity(object view)
        {
            // A fresh Region is filled from the current item view model. Action is chosen first:
            // None for an edit, Add for anything else.
            Region convertedItem = new Region();
            if (EditorMode == EntityEditorMode.Edit)
            {
                convertedItem.Action = ActionType.None;
            }
            else
            {
                convertedItem.Action = ActionType.Add;
            }
            _currentItemViewModel.PrepareItem(ref convertedItem);
            bool saveSucceeded = false;
            Region createdRegion = null;

            // Edits go through the generic Update with a one-item list. Adds use CreateRegion,
            // which returns the created region, and a null return counts as a failed save.
            if (EditorMode == EntityEditorMode.Edit)
            {
                List<Region> regions = new List<Region> { convertedItem };
                saveSucceeded = EntityDataService.Update(regions);
            }
            else
            {
                // The cast assumes the injected EntityDataService is a RegionDataService. Any
                // other implementation throws here on add.
                createdRegion = ((RegionDataService)EntityDataService).CreateRegion(convertedItem);
                saveSucceeded = (createdRegion != null);
            }

            if (saveSucceeded)
            {
                // createdRegion is non-null only after a successful add, so the region context can
                // switch only when a region was just created, never on an edit.
                if (createdRegion != null)
                {
                    ChangeRegionContextToChildIfNewParent(createdRegion);
                }

                GoToNextEntity(view);
            }
        }

        /// <summary>
        /// Overrides the base class in order to stop discard from being available when editing or adding items
        /// We need this overriding in order to re-add EntityEditorMode.Edit, and not have discard available inside this class.
        /// </summary>
        /// <param name="view"></param>
        protected override void GoToNextEntity(object view)
        {
            // Remove the viewmodel since we're done with it
            _unsavedItemViewModels.Remove(_currentItemViewModel);

            // If the current item has not already succeeded, the save succeeded now
            bool success;
            // The TryGetValue guard keeps _numItemsSaved from counting the same index twice when
            // an already saved item is saved again.
            if (!_savedSucceeded.TryGetValue(_currentItemIndex, out success))
            {
                _numItemsSaved++;
                _savedSucceeded[_currentItemIndex] = true;
            }
            // Set on every successful save, including repeat saves of the same item.
            _currentItemViewModel.EntitySaved = true;

            //// If we've saved all the items
            if (_numItemsSaved == Items.Count)
            {
                // When every item has been saved, the mode decides what happens next.
                // CreateMultiple starts a new blank item, a single-item edit reloads and stays
                // open, and every other case closes the editor.
                if (EditorMode == EntityEditorMode.CreateMultiple)
                {
                    // The new item is created as a child of the same parent when the saved region
                    // had one, so consecutive adds land under the same parent.
                    Region newItem = new Region();
                    
                    if (CurrentItem.ParentRegion != null)
                    {
                        newItem = CurrentItem.ParentRegion.CreateChild();
                    }

                    // The saved slot is replaced and the counters are cleared, so the next item
                    // starts from zero saved.
                    Items[_currentItemIndex] = newItem;
                    Populate(new ObservableCollection<Region> { CurrentItem });

                    _numItemsSaved = 0;
                    _savedSucceeded.Clear();
                }
                else if (EditorMode == EntityEditorMode.Edit && Items.Count == 1)
                {
                    // Reloads the edited item so the view reflects what was saved. The saved-index
                    // map is not cleared here, so a later save of the same index is not counted
                    // again.
                    Populate(Items);
                    _numItemsSaved = 0;
                }
                else
                {
                    // Reached for any other mode, or for an edit of more than one item.
                    FireRequestClose(view);
                }
            }
            //// Otherwise, navigate to the next one
            else
            {
                // Moves on only while unsaved items remain and navigation is allowed.
                if (CanNavigateNext())
                {
                    NavigateNext();
                }
            }
        }

        /// <summary>
        /// Changes the current region context to the given region, if the given region's parent region is the
        /// current region.
        /// </summary>
        /// <param name="savedRegion">Region to change the context to.</param>

        private void ChangeRegionContextToChildIfNewParent(Region savedRegion)
        {
            // Uses the static object-level Equals on the two nullable keys. Two nulls compare
            // equal, so a parentless region matches a context that has no region key.
            if (Nullable<long>.Equals(savedRegion.ParentRegionEntityKey, SingleRegionContext.Current.RegionEntityKey))
            {
                // The new context points at the created child region, within that child's business
                // unit.
                SingleRegionContext newRegionContext = new SingleRegionContext
                {
                    BusinessUnitEntityKey = savedRegion.BusinessUnitEntityKey,
                    RegionEntityKey = savedRegion.EntityKey
                };

                //// Sleep is here to avoid SQL error 964 (Session version is too old). DO NOT REMOVE
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));

                // Switches to the new context with an empty depot context.
                _container.Resolve<IRegionContextService>()
                     .ChangeRegionContext(newRegionContext, new DepotContext(null), true, false);

                //// Send warning message letting them know they were moved into the parent region context
                _messageService.ShowMessage(string.Format(ProjectResources.RegionContextChangedMessage, savedRegion), ProjectResources.RegionContextChangedCaption);
            }
        }

        /// <summary>
        /// Determines whether the current region can be deleted. The region of the current context, parent regions
        /// and multiple selections can't be deleted.
        /// </summary>
        protected override bool CanDeleteCurrentEntity()
        {
            SingleRegionContext regionContext;

            // With a region hierarchy, a region without a parent (a root) is also kept from
            // deletion, on top of the rules that apply in both branches.
            if (UserPermissions.HasRegionHierarchy)
            {
                regionContext = _container.Resolve<SingleRegionContext>();
                // The region of the current context, a multi-item selection and a region that is
                // itself a parent are never deletable.
                return  !CurrentItem.EntityKey.Equals(regionContext.RegionEntityKey) && !HasMultipleItems && !CurrentItem.IsParentRegion &&
                        base.CanDeleteCurrentEntity() && (CurrentItem.ParentRegionEntityKey != null);
            }

            regionContext = _container.Resolve<SingleRegionContext>();
            return  !CurrentItem.EntityKey.Equals(regionContext.RegionEntityKey) && !HasMultipleItems && !CurrentItem.IsParentRegion &&
                    base.CanDeleteCurrentEntity();
        }

        /// <summary>
        /// Gets whether the delete button is shown. It is hidden when adding a new region.
        /// </summary>
        public bool ShowDeleteButton
        {
            get
            {
                // Also requires edit mode, which hides the button while a new region is being
                // added.
                return IsEditing && HasDeletePermission && CanDeleteCurrentEntity();
            }
        }

        /// <summary>
        /// Virtual method to give concrete class a chance to delete the current entity.
        /// </summary>
        protected override void DeleteCurrentEntity()
        {
            // The dialog view model is filled with the current region before the view is shown.
            IRegionDeleteView _viewDialog = _container.Resolve<IRegionDeleteView>();
            _viewDialog.ViewModel.Populate(CurrentItem);
            // The flag is static and shared by every dialog. It is cleared before showing the
            // dialog so that a result left over from an earlier delete is not read as this one.
            RegionDeleteViewModel._regionDeleted = false;
            RegionTool.AddView(_viewDialog, null);

            // Can't call the CurrentItemDeleted command from within the viewModel in the dialog, because it will close the dialog
            // instead we need to handle it here.
            if (RegionDeleteViewModel._regionDeleted)
            {
                // Raised here rather than inside the dialog, because raising it there would close
                // the dialog.
                FireCurrentItemDeleted();
            }
        }

        /// <summary>
        ///so we can populate the next region after deleting has finished, so we don't have to hit next each time we delete a Region.
        /// </summary>
        /// <param name="view"></param>
        public override void HandleRemoveComplete(object view)
        {
            // Advances to the next entity after a removal, so the user does not have to press Next
            // after each delete.
            GoToNextEntity(view);
        }

        #endregion // Overrides
    }
}
