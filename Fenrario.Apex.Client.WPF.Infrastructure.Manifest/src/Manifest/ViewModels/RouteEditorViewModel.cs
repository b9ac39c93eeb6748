/*
 * Route editor that adds a delete rule based on context-menu actions and its own navigation after
 * a save. Each save marks the current item index as saved once. When every item has been saved,
 * CreateSingle mode and single-item Clone mode repopulate and keep the editor open, while any
 * other mode closes it. Until then, the editor moves to the next item when it can.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  public class RouteEditorViewModel : EntityEditorViewModel<Route>
  {
    private readonly IManifestContextMenuActions<Route> _contextMenuActions;

    public RouteEditorViewModel(IUnityContainer container,
                                IEntityDataService<Route> dataService,
                                IUserMessageService userMessageService,
                                ICustomLogger customLogger,
                                IManifestContextMenuActions<Route> contextMenuActions)
      : base(container, dataService, userMessageService, customLogger)
    {
      _contextMenuActions = contextMenuActions;
    }

    /// <summary>
    /// Deletion needs at least one item. The context-menu actions are initialized for the current
    /// route alone, and both the base rule and the actions' delete command must allow it.
    /// </summary>
    protected override bool CanDeleteCurrentEntity()
    {
      if (Items.Count > 0)
      {
        _contextMenuActions.InitializeCommands(new List<Route> { CurrentItem }, null);
        return base.CanDeleteCurrentEntity() && _contextMenuActions.DeleteEntitiesCommand.CanExecute(null);
      }

      return false;
    }

    protected override void GoToNextEntity(object view)
    {
      _unsavedItemViewModels.Remove(_currentItemViewModel);

      bool attempted;
      // Each index is counted only once, so saving the same item twice does not raise the count.
      // For example, with three items, saving index 0 twice leaves _numItemsSaved at 1.
      if (!_savedSucceeded.TryGetValue(_currentItemIndex, out attempted))
      {
        _numItemsSaved++;
        _savedSucceeded[_currentItemIndex] = true;
      }

      _currentItemViewModel.EntitySaved = true;

      if (_numItemsSaved == Items.Count)
      {
        // Reseeding Items when EditorMode is Create
        if (EditorMode == EntityEditorMode.CreateSingle)
        {
          // If we don't have any saved routes, make sure we have a fresh instance in the items list and only populate using it (not the entire list).
          if(Items[0].Territory != null)
          {
            // If the first item has a Territory, the whole list is repopulated. Otherwise the
            // current slot gets a new Route and only that route is repopulated.
            Populate(Items);
          }
          else
          {
            Items[_currentItemIndex] = new Route();
            Populate(new ObservableCollection<Route> {CurrentItem});
          }

          // The counter and the map are reset so the next round of saves starts again from zero.
          _numItemsSaved = 0;
          _savedSucceeded.Clear();
          return;
        }
        
        // In case of Clone
        if (EditorMode == EntityEditorMode.Clone && Items.Count == 1)
        {
          // Rebind the list as we can only save one cloned item at a time.
          Populate(Items);
          _numItemsSaved = 0;
          _savedSucceeded.Clear();
          return;
        }

        // All items have been saved and no mode above applied, so the dialog closes.
        FireRequestClose(view);
      }
      else
      {
        // Not every item is saved yet, so the editor advances when a next item exists and
        // otherwise stays on the current one.
        if (CanNavigateNext())
        {
          NavigateNext();
        }
      }
    }
  }
}
