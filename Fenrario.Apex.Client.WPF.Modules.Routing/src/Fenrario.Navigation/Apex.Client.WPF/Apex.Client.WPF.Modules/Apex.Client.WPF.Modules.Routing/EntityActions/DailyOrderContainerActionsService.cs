/*
 * Builds the context menu for a selection of daily order container rows, each wrapping an
 * unassigned order group or a stop in its Item. GetContextMenuItems splits the selection by item
 * type, resolves the matching action providers from the Unity container and merges their items. A
 * selection mixing both kinds gets no menu. For a single order group it adds an edit-location
 * entry whose command runs EditLocation, which opens an editor through ShowEditLocationView.
 */
#region using

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;

#endregion


namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
  public class DailyOrderContainerActionsService : EntityActionsService<DailyOrderContainer>
  {
    private readonly IUnityContainer _container;
    private readonly ICustomLogger _logger;


    /// <summary>
    /// Customized constructor to inject logger service.
    /// </summary>
    public DailyOrderContainerActionsService(IUnityContainer container, ICustomLogger logger)
      : base(container)
    {
      _container = container;
      _logger = logger;
      _logger.SetLoggerName(GetType());
    }
    /// <summary>
    /// Retrieve a list of context menu items that are valid for the selected target enities list and focused entity
    /// </summary>
    /// <param name="targetEntities">A list of entities that are associated with this action</param>
    /// <param name="focusedEntity">The focused entity.</param>
    /// <returns>A list of all valid context menu items for th targets</returns>
    public override List<IContextMenuItem> GetContextMenuItems(List<DailyOrderContainer> targetEntities, DailyOrderContainer focusedEntity = null)
    {
      var focusedEntityOrderGroup = focusedEntity?.Item as UnassignedOrderGroup;
      var focusedEntityStop = focusedEntity?.Item as Stop;

      // This is an exact type match, so an item whose runtime type derives from
      // UnassignedOrderGroup is not picked up.
      var unassignedGroupList = targetEntities.Where(doc => doc.Item.GetType() == typeof(UnassignedOrderGroup)).Select(doc => doc.Item as UnassignedOrderGroup).ToList();
      // Only items whose runtime type is a subclass of Stop match, so an item of exactly type Stop
      // is left out. Items matching neither list add nothing.
      var stopList = targetEntities.Where(doc => doc.Item.GetType().IsSubclassOf(typeof(Stop))).Select(doc => doc.Item as Stop).ToList();

      var menuItems = new List<IContextMenuItem>();

      // A mixed selection, e.g. two groups plus one stop, returns an empty list. A selection with
      // neither kind also ends empty.
      if (unassignedGroupList.Any() && stopList.Any())
      {
        //We shouldn't display a context menu
        return menuItems;
      }

      #region UnassignedOrderGroup
      if (unassignedGroupList.Any())
      {
        var aggregateRootEntityActions = _container.Resolve<IAggregateRootEntityActions<UnassignedOrderGroup>>();
        var unassignedOrderGroupContextMenuActions = _container.Resolve<UnassignedOrderGroupContextMenuActions>();
        // Generic aggregate-root actions come first, then the group-specific ones. Both get the
        // same list and the focused group, which is null when the focus is not a group.
        menuItems.AddRange(aggregateRootEntityActions.GetContextMenuItems(unassignedGroupList, focusedEntityOrderGroup));
        menuItems.AddRange(unassignedOrderGroupContextMenuActions.GetContextMenuItems(unassignedGroupList, focusedEntityOrderGroup));

        // The entry is offered only when exactly one group is selected, and its command parameter
        // is that group's Location.
        if (unassignedGroupList.Count == 1)
        {
          var editLocationCommand = new DelegateCommandEx<Location>(EditLocation, _logger, false);
          menuItems.Add(new ContextMenuItem("EditLocation", ProjectResources.EditLocationCaption, null, editLocationCommand, false, unassignedGroupList[0].Location));
        }
      }
      #endregion

      #region Stop

      if (stopList.Any())
      {
        var stopActions = _container.Resolve<StopContextMenuActions>();
        menuItems.AddRange(stopActions.GetContextMenuItems(stopList, focusedEntityStop));
      }

      #endregion

      // Providers may return overlapping items, and Distinct drops repeats by the items' own
      // equality.
      menuItems = menuItems.Distinct().ToList();
      return menuItems;
    }

    #region private Methods
    /// <summary>
    ///  Invokes a ServiceLocationEditorView.
    /// </summary>
    /// <param name="location">Location</param>
    private void ShowEditLocationView<T>(T location) where T : Location
    {
      var view = _container.Resolve<IEntityEditorView<T>>();
      view.ViewModel.EditorMode = EntityEditorMode.Edit;
      // The editor is filled with a one-element collection holding just this location.
      view.ViewModel.Populate(new ObservableCollection<T> { location });
      RegionTool.AddView(view);
    }

    private void EditLocation(Location location)
    {

      // Only service locations open an editor, and any other Location subtype is ignored. The cast
      // fixes T as ServiceLocation, so the editor view resolved is the one for that type.
      if (location is ServiceLocation)
      {
        ShowEditLocationView((ServiceLocation)location);
        return;
      }
    }

    #endregion
  }
}
