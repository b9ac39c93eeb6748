/*
 * Builds the context menu for stop templates on a route template and runs its actions. The
 * constructor stores the injected services and fills two item lists, one for a single selected
 * stop and one for several. InitializeCommands and GetContextMenuItems sort the chosen stops by
 * Index, so each CanExecute/Execute pair below reads TargetEntities in route order. Actions either
 * call the route template manipulation service (sequence, delete) or resolve an edit or suggest
 * view from the container, fill its view model and add the view through RegionTool.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
  /// <summary>
  /// The named menu actions for the StopTemplate
  /// </summary>
  public class StopTemplateContextMenuActions : ManifestContextMenuActions<StopTemplate>
  {
    #region Fields

    private readonly IUnityContainer _container;
    private readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
    private readonly ICustomLogger _customLogger;
    private readonly IUserMessageService _userMessageService;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor for the StopTemplateContextMenuActions
    /// </summary>
    /// <param name="container">Container used to resolve views and view models</param>
    /// <param name="routeTemplateManipulationService">Service for updating a Route Template</param>
    /// <param name="messageService">Service for alerting the user</param>
    /// <param name="customLogger">For logging purposes</param>
    public StopTemplateContextMenuActions(IUnityContainer container, IRouteTemplateManipulationService routeTemplateManipulationService,  IUserMessageService messageService, ICustomLogger customLogger)
    {
      _container = container;
      _routeTemplateManipulationService = routeTemplateManipulationService;
      _customLogger = customLogger;
      _userMessageService = messageService;

      // The logger is named before the menu items are built, and each item receives this same
      // logger instance.
      _customLogger.SetLoggerName(GetType());

      InitializeContextMenuItems();

      // Uses the same execute and can-execute methods as the Remove menu item, so both ask the
      // same confirmation question and apply the same check.
      DeleteEntitiesCommand = new DelegateCommandEx(DeleteStopTemplatesExecute, DeleteStopTemplatesCanExecute, customLogger);
    }

    #endregion

    #region Private Methods

    private void InitializeContextMenuItems()
    {
      // Both lists are replaced with new ones here rather than appended to.
      MenuItemsForSingleEntity = new List<IContextMenuItem>();
      MenuItemsForMultipleEntities = new List<IContextMenuItem>();

      // Sequencing is offered only in the multiple-selection list, since its check needs more than
      // one serviceable stop.
      MenuItemsForMultipleEntities.Add(
        new ContextMenuItem("SequenceStopTemplates", ProjectResources.SequenceCaption, ProjectResources.SequenceStopTemplatesTooltip,
                            SequenceStopTemplatesExecute, SequenceStopTemplatesCanExecute, _customLogger, true));

      // The entries collected here become children of the Insert item, which is built without a
      // command of its own.
      var subMenuItemEntries = new List<IContextMenuItem>();

      subMenuItemEntries.Add(
        new ContextMenuItem("InsertReloadDepot", ProjectResources.ReloadTemplateCaption, ProjectResources.InsertReloadDepotTemplateTooltip,
          InsertMidRouteDepotTemplateExecute, InsertMidRouteDepotTemplateCanExecute, _customLogger, false, PurchasableFeaturesEx.Stops | PurchasableFeaturesEx.Layovers));

      subMenuItemEntries.Add(
        new ContextMenuItem("InsertLayover", ProjectResources.LayoverTemplateCaption, ProjectResources.InsertLayoverTemplateTooltip,
          InsertLayoverTemplateExecute, InsertLayoverTemplateCanExecute, _customLogger, false));

      MenuItemsForSingleEntity.Add(
        new ContextMenuItem("InsertMenu", ProjectResources.InsertCaption, subMenuItemEntries));

      MenuItemsForSingleEntity.Add(
        new ContextMenuItem("EditStopTemplates", ProjectResources.EditCaption, ProjectResources.EditTooltip,
                            EditBreakLayoverReloadExecute, EditLayoverReloadDepotStopCanExecute,
                            _customLogger, false, PurchasableFeaturesEx.Stops|PurchasableFeaturesEx.Layovers));

      // One item instance is added to both lists, so single and multiple selections share the same
      // Remove item.
      var menuItem = new ContextMenuItem("DeleteStopTemplates", ProjectResources.RemoveCaption, ProjectResources.DeleteStopTemplatesTooltip,
                                          DeleteStopTemplatesExecute, DeleteStopTemplatesCanExecute, _customLogger, true);

      MenuItemsForSingleEntity.Add(menuItem);
      MenuItemsForMultipleEntities.Add(menuItem);

      // Like the Remove item, this single instance is shared by both lists.
      var suggestRouteMenuItem = new ContextMenuItem("SuggestRouteTemplate", ProjectResources.SuggestRouteTemplateCaption, ProjectResources.SuggestRouteTemplateTooltip,
        SuggestRouteTemplateExecute, SuggestRouteTemplateCanExecute, _customLogger);

      MenuItemsForSingleEntity.Add(suggestRouteMenuItem);
      MenuItemsForMultipleEntities.Add(suggestRouteMenuItem);
    }

    #region Sequence StopTemplates

    private bool SequenceStopTemplatesCanExecute()
    {
      // Arrival and departure depot templates are dropped before counting, so two real stops are
      // needed for the command to be enabled.
      var targetServiceableStopTemplates = new List<StopTemplate>(TargetEntities.Where(s => !(s is ArrivalDepotStopTemplate || s is DepartureDepotStopTemplate)));

      bool canExecute = targetServiceableStopTemplates.Count > 1;

      //make sure the stops are all from the same route template and the stop template indexes are all in order
      if (canExecute)
      {
        long key = targetServiceableStopTemplates[0].RouteTemplate.EntityKey;
        for (int i = 1; i < targetServiceableStopTemplates.Count; i++)
        {
          // With more than two stops, each Index must be exactly one above the previous. For
          // example, indexes 3,4,5 pass and 3,4,6 fail. With exactly two stops, only the route
          // check applies, so 3 and 5 pass. Every stop must share the first stop's RouteTemplate
          // EntityKey.
          if ((targetServiceableStopTemplates.Count > 2 && (targetServiceableStopTemplates[i].Index != targetServiceableStopTemplates[i - 1].Index + 1)) ||
              key != targetServiceableStopTemplates[i].RouteTemplate.EntityKey)
          {
            canExecute = false;
            break;
          }
        }
      }
      return canExecute;
    }

    private void SequenceStopTemplatesExecute()
    {
      var targetServiceableStopTemplates = new List<StopTemplate>(TargetEntities.Where(s => !(s is ArrivalDepotStopTemplate || s is DepartureDepotStopTemplate)));

      // The list is sorted by Index, so First and Last are the lowest and highest stops of the
      // range to sequence. The can-execute check guarantees at least two entries.
      _routeTemplateManipulationService.SequenceStopTemplates(targetServiceableStopTemplates.First(), targetServiceableStopTemplates.Last());
    }

    #endregion
    
    #region InsertMidRouteDepotTemplate

    private bool InsertMidRouteDepotTemplateCanExecute()
    {
      // A new reload depot can follow any single selected stop except the arrival depot.
      return TargetEntities.Count == 1 && !(TargetEntities[0] is ArrivalDepotStopTemplate);
    }

    private void InsertMidRouteDepotTemplateExecute()
    {
      var view = _container.Resolve<MidRouteDepotStopTemplateEditView>();
      var reloadDepotTemplate = new MidRouteDepotStopTemplate();
      // The new template takes the selected stop's route and EntityKey, then opens in the New edit
      // state.
      reloadDepotTemplate.RouteTemplate = TargetEntities[0].RouteTemplate;
      reloadDepotTemplate.EntityKey = TargetEntities[0].EntityKey;
      view.ViewModel.Populate(reloadDepotTemplate, EntityEditState.New);

      RegionTool.AddView(view);
    }

    #endregion

    #region InsertLayoverTemplate

    private bool InsertLayoverTemplateCanExecute()
    {
      return TargetEntities.Count == 1 && !(TargetEntities[0] is ArrivalDepotStopTemplate);
    }

    private void InsertLayoverTemplateExecute()
    {
      StopTemplate selectedStopTemplate = TargetEntities[0];

      var view = _container.Resolve<LayoverStopTemplateEditView>();
      // The new layover is tied to the selected stop through AssociatedStop.
      view.ViewModel.Populate(new LayoverStopTemplate { AssociatedStop = selectedStopTemplate}, EntityEditState.New);

      RegionTool.AddView(view);
    }

    #endregion 

    #region Delete ServiceableStopTemplates

    private bool DeleteStopTemplatesCanExecute()
    {
      return TargetEntities.Any(s => !(s is ArrivalDepotStopTemplate || s is DepartureDepotStopTemplate));
    }

    private void DeleteStopTemplatesExecute()
    {
      // Only an explicit No cancels; any other answer goes on to delete.
      if (_userMessageService.AskQuestion(ProjectResources.DeleteStopTemplatesQuestion) == MessageBoxResult.No) return;

      // A new list is handed to the service, so it does not share the TargetEntities list
      // instance.
      var targetStopTemplates = new List<StopTemplate>(TargetEntities);
      _routeTemplateManipulationService.DeleteStopTemplates(targetStopTemplates);
    }

    #endregion

    #region Edit Layover & Reload Depot Stops

    private bool EditLayoverReloadDepotStopCanExecute()
    {
      // Enabled only for exactly one selected stop that is a mid-route depot or a layover and is
      // not an arrival or departure depot.
      return TargetEntities.Count == 1 && (TargetEntities[0] is MidRouteDepotStopTemplate ||
            TargetEntities[0] is LayoverStopTemplate) && !(TargetEntities[0] is ArrivalDepotStopTemplate
            || TargetEntities[0] is DepartureDepotStopTemplate);
    }

    private void EditBreakLayoverReloadExecute()
    {
      // The layover case is tested first, so a target matching both types is edited as a layover.
      if (TargetEntities[0] is LayoverStopTemplate)
      {
        var originalLayoverStopTemplate = TargetEntities[0] as LayoverStopTemplate;

        if (originalLayoverStopTemplate.Index > 0)
        {
          // The layover's AssociatedStop is reset to the stop one position before it. For example,
          // a layover at Index 4 links to the stop at Index 3. SingleOrDefault yields null when no
          // stop has that Index and throws when several do.
          originalLayoverStopTemplate.AssociatedStop     = TargetEntities[0].RouteTemplate.Stops.SingleOrDefault(s => s.Index == originalLayoverStopTemplate.Index - 1);
        }
        else
        {
          // At Index 0 there is no earlier stop, so a new departure depot template for the same
          // route is used instead.
          originalLayoverStopTemplate.AssociatedStop = new DepartureDepotStopTemplate(originalLayoverStopTemplate.RouteTemplate);
        }

        var view = _container.Resolve<LayoverStopTemplateEditView>();
        // Opened in the Existing state, unlike the New state used by the insert actions.
        view.ViewModel.Populate(originalLayoverStopTemplate, EntityEditState.Existing);

        RegionTool.AddView(view);
      }
      else if (TargetEntities[0] is MidRouteDepotStopTemplate)
      {
        var view = _container.Resolve<MidRouteDepotStopTemplateEditView>();
        view.ViewModel.Populate(TargetEntities[0] as MidRouteDepotStopTemplate, EntityEditState.Existing);

        RegionTool.AddView(view);
      }
    }

    #endregion

    #region SuggestRouteTemplate

    private bool SuggestRouteTemplateCanExecute()
    {
      // One serviceable stop in the selection is enough. The non-serviceable ones are left out
      // when the view is filled.
      return TargetEntities.Any(s => s is ServiceableStopTemplate);
    }

    private void SuggestRouteTemplateExecute()
    {
      var viewModel = _container.Resolve<SuggestRouteTemplateViewModel>();
      // The Where check makes each cast succeed, so no null enters the collection.
      var templatesToSuggest = TargetEntities.Where(s => s is ServiceableStopTemplate).Select(s => s as ServiceableStopTemplate);

      // The view model is filled before the view is resolved and given this instance as its
      // ViewModel.
      viewModel.TemplateServiceableStops = new ObservableCollection<ServiceableStopTemplate>(templatesToSuggest);

      var view = _container.Resolve<SuggestRouteTemplateView>();
      view.ViewModel = viewModel;

      RegionTool.AddView(view);
    }

    #endregion

    #endregion

    #region ManifestContextMenuActions<CoreModel> Members

    /// <summary>
    /// Overrides the base class to ensure the entities are sorted in ascending order based on their index within the route
    /// </summary>
    /// <param name="targetEntities">The entities the context menu is being displayed for</param>
    /// <param name="focusedEntity">The entity the user clicked on to show the context menu</param>
    public override void InitializeCommands(List<StopTemplate> targetEntities, StopTemplate focusedEntity = null)
    {
      // Sorts the caller's list in place, so the caller sees the ascending Index order too.
      targetEntities.Sort((a, b) => a.Index.CompareTo(b.Index));

      // Stored for the CanExecute and Execute methods, which read these properties when they run.
      TargetEntities = targetEntities;
      FocusedEntity = focusedEntity;
    }

    /// <summary>
    /// Overrides the base class to ensure the entities are sorted in ascending order based on their index within the route
    /// </summary>
    /// <param name="targetEntities">The entities the context menu is being displayed for</param>
    /// <param name="focusedEntity">The entity the user clicked on to show the context menu</param>
    /// <returns>A list of enabled context menu items</returns>
    public override List<IContextMenuItem> GetContextMenuItems(List<StopTemplate> targetEntities, StopTemplate focusedEntity = null)
    {
      // Sorted in place before the base class builds the item list from it.
      targetEntities.Sort((a, b) => a.Index.CompareTo(b.Index));

      return base.GetContextMenuItems(targetEntities, focusedEntity);
    }

    #endregion

  }
}
