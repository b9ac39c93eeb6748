/*
 * A toolbar split button that lists the routes or route templates plotted on the map, each with a
 * submenu of its context actions. When the DataContext changes, it moves its CollectionChanged
 * subscription from the old view model's collection to the new one, sets its title, glyph and
 * visibility, and recomputes whether it is enabled. Later collection changes only recompute the
 * enabled state. The menu is rebuilt whenever the popup opens: CreateMenuItems gathers each
 * entity's own actions plus map-specific actions published through DataStore's local event
 * aggregator, and AddSubMenuItems turns them into bar items recursively, with unpurchased actions
 * shown as purchase prompts.
 */
using DevExpress.Data.Extensions;
using DevExpress.Map;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Map;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PlottedItemsBarItemRes = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.PlottedItemsBarItem;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// This control adds a toolbar item that displays context sensitive actions for plotted items
    /// </summary>
    public class PlottedItemsBarItem : BarSplitButtonItem
    {
		/// <summary>
		/// Defaults to null, but GetMapSpecificContextMenuItems reads
		/// DataStore.LocalEventAggregator, so this must be set before the popup is first built.
		/// </summary>
		public static readonly DependencyProperty DataStoreProperty = DependencyProperty.Register("DataStore", typeof(DataStore), typeof(PlottedItemsBarItem), new PropertyMetadata(null));
		private IUnityContainer _container;
		private ICommand _purchaseCommand;

		public DataStore DataStore
		{
			get { return GetValue(DataStoreProperty) as DataStore; }
			set { SetValue(DataStoreProperty, value); }
		}

		private PopupMenu _popupMenu;
		public BarManager Manager => BarManager.GetBarManager(this);

		/// <summary>
		/// Enabled only when the current context has at least one plotted item; for example a
		/// RouteMapViewModel with an empty Routes collection gives false, and any other DataContext
		/// type also disables the button.
		/// </summary>
		public void UpdateIsEnabled()
		{
			var hasRoute = this.DataContext is RouteMapViewModel && ((RouteMapViewModel)this.DataContext).Routes.Any();
			var hasTemplate = this.DataContext is RouteTemplateMapViewModel && ((RouteTemplateMapViewModel)this.DataContext).RouteTemplates.Any();
			this.IsEnabled = hasRoute || hasTemplate;
		}


		/// <summary>
		/// Clearing first keeps repeated openings from stacking duplicate entries; a DataContext
		/// that is neither view model leaves the menu empty.
		/// </summary>
		private void BuildMenu()
		{
			_popupMenu.ItemLinks.Clear();

			if (this.DataContext is RouteMapViewModel)
			{
				var menuItems = this.CreateMenuItems(((RouteMapViewModel)this.DataContext).Routes);
				foreach (var menuItem in menuItems)
					_popupMenu.ItemLinks.Add(menuItem);
			}
			else if (this.DataContext is RouteTemplateMapViewModel)
			{
				var menuItems = this.CreateMenuItems(((RouteTemplateMapViewModel)this.DataContext).RouteTemplates);
				foreach (var menuItem in menuItems)
					_popupMenu.ItemLinks.Add(menuItem);
			}
		}

		/// <summary>
		/// Produces one submenu per entity, in collection order, titled and iconed from the entity.
		/// Its children are the entity's visible actions followed by the map-specific actions.
		/// </summary>
		private List<BarSubItem> CreateMenuItems<T>(IEnumerable<T> items) where T : DomainEntity
		{
			var menuItems = new List<BarSubItem>();
			foreach (var item in items)
			{
				var contextMenuItems = new List<IContextMenuItem>();
				var menuItemCollection = new List<T> { item };

				// A single-entity collection is passed so that the actions are computed for this
				// entity alone rather than for every plotted item.
				var entityItems = EntityActionsHelper.GetContextMenuItems(menuItemCollection, item);

				contextMenuItems.AddRange(entityItems.Where(cmi => !cmi.IsHidden));

				var mapItems = GetMapSpecificContextMenuItems(item);
				contextMenuItems.AddRange(mapItems);

				var menuItem = new BarSubItem
				{
					Content = this.GetItemTitle(item),
					Glyph = this.GetItemImageSource(item)
				};

				AddSubMenuItems(menuItem, contextMenuItems);
				
				menuItems.Add(menuItem);
			}

			return menuItems;
		}

		/// <summary>
		/// Each action becomes a nested submenu, a plain command button or a purchase prompt, and
		/// the method recurses into nested action lists.
		/// </summary>
		private void AddSubMenuItems(BarSubItem menuItem, List<IContextMenuItem> contextMenuItems)
		{
			foreach (IContextMenuItem subContextMenuItem in contextMenuItems)
			{
				// The Count check suppresses a leading separator, so a group-starting action
				// placed first adds no separator, while the same action after two others does.
				if (subContextMenuItem.StartsNewGroup && menuItem.ItemLinks.Count > 0)
				{
					menuItem.ItemLinks.Add(new BarItemLinkSeparator());
				}

				BarItem subItem = null;

				// SubItems is checked before Purchased, so an action with children always becomes
				// a submenu regardless of its purchase state.
				if (subContextMenuItem.SubItems != null)
				{
					subItem = new BarSubItem { Content = subContextMenuItem.Title };
					AddSubMenuItems(subItem as BarSubItem, subContextMenuItem.SubItems);
				}
				else if (subContextMenuItem.Purchased)
				{
					subItem = new BarButtonItem
					{
						Content = subContextMenuItem.Title,
						CommandParameter = subContextMenuItem.CommandParameter,
						Command = subContextMenuItem.Command,
						ToolTip = subContextMenuItem.ToolTip
					};
				}
				else
				{
					// Unpurchased actions show their title inside a PurchasableContentControl
					// tagged with the required feature and module, and clicking them runs the
					// purchase command instead of the action's own command.
					var template = new FrameworkElementFactory(typeof(PurchasableContentControl));
					template.SetValue(PurchasableContentControl.PurchasableFeatureProperty, subContextMenuItem.RequiredPurchaseFeature);
					template.SetValue(PurchasableContentControl.PurchasableModuleProperty, subContextMenuItem.RequiredPurchaseModule);
					template.SetValue(PurchasableContentControl.ContentMarginProperty, new Thickness(0, 2, 20, 0));
					template.SetValue(ContentControl.ContentProperty, subContextMenuItem.Title);

					subItem = new BarButtonItem
					{
						ContentTemplate = new DataTemplate() { VisualTree = template },
						Command = _purchaseCommand
					};

					// The hidden button is still added to the menu, so any separator already
					// placed before it stays in the list.
					if (!PurchasableFeatureSettings.ShowPurchasableFeatures)
						subItem.IsVisible = false;
				}

				menuItem.ItemLinks.Add(subItem);
			}
		}

		/// <summary>
		/// Resolves the purchased-features view from the container and places it through
		/// RegionTool.
		/// </summary>
		private void ShowPurchasedFeaturesView()
		{
			var purchasedFeaturesView = this._container.Resolve<IPurchasedFeaturesView>();
			RegionTool.AddView(purchasedFeaturesView);
		}

		/// <summary>
		/// Publishes the opening event with a one-entity list and an empty item list, then reads
		/// that list back. Flagging the first returned item as StartsNewGroup makes AddSubMenuItems
		/// separate these map actions from the entity actions added before them.
		/// </summary>
		private List<IContextMenuItem> GetMapSpecificContextMenuItems(object entity)
		{
			var menuItems = new List<IContextMenuItem>();

			var contextMenuOpeningPayload = new ContextMenuOpeningPayload(new List<object> { entity }, menuItems);
			this.DataStore.LocalEventAggregator.GetEvent<MapEntityContextMenuOpeningEvent>().Publish(contextMenuOpeningPayload);

			if (menuItems.Any())
				menuItems[0].StartsNewGroup = true;

			return menuItems;
		}


		/// <summary>
		/// Entities that are not IMappable get an empty title.
		/// </summary>
		private string GetItemTitle(object item)
		{
			if (item is IMappable model)
			{
				return model.MapDescription;
			}

			return String.Empty;
		}

		/// <summary>
		/// Routes get an icon by phase, and a Plan route gets one only when its status is Active or
		/// Built; any other case returns null and leaves the entry without a glyph.
		/// </summary>
		private ImageSource GetItemImageSource(object item)
		{
			if (item is Route route)
			{
				switch (route.Phase)
				{
					case RoutePhase.Completed:
						return ImageTool.BitmapToBitmapSource(ProjectResources.ArchivedRoutes);
					case RoutePhase.Dispatch:
						return ImageTool.BitmapToBitmapSource(ProjectResources.DispatchRoutes);
					case RoutePhase.Plan:
						if (route.Status == RouteStatus.Active)
							return ImageTool.BitmapToBitmapSource(ProjectResources.PlanActiveRoutes);
						else if (route.Status == RouteStatus.Built)
							return ImageTool.BitmapToBitmapSource(ProjectResources.PlanBuiltRoutes);
						// Reached for Plan routes in any other status and falls through to the
						// null return.
						break;
					case RoutePhase.Schedule:
						return ImageTool.BitmapToBitmapSource(ProjectResources.ScheduleRoutes);
				}
			}
			else if (item is RouteTemplate)
			{
				return ImageTool.BitmapToBitmapSource(ProjectResources.RouteTemplateIconImageSmall);
			}

			return null;
		}

		/// <summary>
		/// Both values are cast to ManifestMapViewModel, so a context of any other type counts as
		/// null: it is not unsubscribed from, and it hides the button. The handler is removed from
		/// the old collection before the new one is subscribed, so changes to a replaced view
		/// model's items no longer affect this button.
		/// </summary>
		protected override void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			base.OnDataContextChanged(sender, e);

			var thisItem = sender as PlottedItemsBarItem;
			var oldContext = e.OldValue as ManifestMapViewModel;
			var newContext = e.NewValue as ManifestMapViewModel;

			var visible = true;

			if (oldContext is RouteMapViewModel)
				((RouteMapViewModel)oldContext).Routes.CollectionChanged -= thisItem.PlottedItems_CollectionChanged;
			else if (oldContext is RouteTemplateMapViewModel)
				((RouteTemplateMapViewModel)oldContext).RouteTemplates.CollectionChanged -= thisItem.PlottedItems_CollectionChanged;

			if (newContext is RouteMapViewModel)
			{
				thisItem.Content = PlottedItemsBarItemRes.PlottedRoutesTitle;
				thisItem.ToolTip = PlottedItemsBarItemRes.PlottedRoutesTitle;
				thisItem.Hint = PlottedItemsBarItemRes.PlottedRoutesTitle;
				thisItem.Glyph = ImageTool.BitmapToBitmapSource(RouteType.Smartphone.ToLocalizedImage());
				((RouteMapViewModel)newContext).Routes.CollectionChanged += thisItem.PlottedItems_CollectionChanged;
			}
			else if (newContext is RouteTemplateMapViewModel)
			{
				thisItem.Content = PlottedItemsBarItemRes.PlottedRouteTemplatesTitle;
				thisItem.ToolTip = PlottedItemsBarItemRes.PlottedRouteTemplatesTitle;
				thisItem.Hint = PlottedItemsBarItemRes.PlottedRouteTemplatesTitle;
				thisItem.Glyph = ImageTool.BitmapToBitmapSource(RouteTemplate.EntityTypeAttributes.IconImageSmall);
				((RouteTemplateMapViewModel)newContext).RouteTemplates.CollectionChanged += thisItem.PlottedItems_CollectionChanged;
			}
			else
				visible = false;

			// A hidden button is also re-evaluated, so it ends up disabled when it has no items to
			// list.
			thisItem.IsVisible = visible;
			thisItem.UpdateIsEnabled();
		}

		/// <summary>
		/// Keeps the enabled state current as items are plotted or removed; removing the last
		/// route, for example, disables the button.
		/// </summary>
		private void PlottedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.UpdateIsEnabled();
		}

		/// <summary>
		/// The menu is rebuilt on each opening so that it reflects the items and purchase states at
		/// that moment.
		/// </summary>
		private void popupMenu_Opening(object sender, CancelEventArgs e)
		{
			this.BuildMenu();
		}

		/// <summary>
		/// Clicks on a link that is not displayed on a bar are ignored. Otherwise the element under
		/// the mouse is hit-tested as an Image, and the popup opens anchored to that image's parent
		/// Grid only when such a Grid is found.
		/// </summary>
		private void PlottedItemsBarItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if ((e.Link.LinkControl != null) && (e.Link.LinkControl.IsOnBar == false))
				return;

			var element = this.Manager.InputHitTest(Mouse.GetPosition(this.Manager)) as Image;
			var parentGridElement = VisualTreeTool.FindVisualParent<Grid>(element);
			if (parentGridElement != null)
				_popupMenu.ShowPopup(parentGridElement);
		}
    }
}
