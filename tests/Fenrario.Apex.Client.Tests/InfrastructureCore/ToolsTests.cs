/*
 * Tests menu and drop helpers of the WPF infrastructure. FindMenuItem searches nested context menu
 * items by identifier, and ToMenuItemsList flattens sub-menus under their parent's title without
 * renaming the items it lists. The entity actions helper looks up an IEntityActionsService for a
 * type in the Unity container, then asks it whether a drop or placement is allowed and runs the
 * default drop action. On a right-click drag it shows the registered context menu view instead.
 * The Parcel actions and the menu view record what happened, so the test can check which path was
 * taken.
 */
using System.Collections;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Microsoft.Practices.Prism.Commands;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructureCore
{
	[Collection("ServiceLocator")]
	public class ToolsTests
	{
		/// <summary>
		/// An entity type of its own, so the container can hold actions registered for it alone.
		/// </summary>
		public class Parcel : DomainEntity
		{
		}

		/// <summary>Drop actions of parcels: a parcel takes parcels dropped on it, never on itself.</summary>
		private sealed class ParcelActions : IEntityActionsService<Parcel>
		{
			/// <summary>
			/// Records each merge that ran, so a test can tell a run action from one only offered.
			/// </summary>
			public readonly List<string> Executed = new List<string>();

			/// <summary>
			/// Parcels offer no plain context menu; only drop actions are used here.
			/// </summary>
			public List<IContextMenuItem> GetContextMenuItems(List<Parcel> targetEntities, Parcel focusedEntity = null) => null;

			/// <summary>
			/// Offers one merge item as both the menu's only item and its default. The item carries
			/// the drop as its parameter, and placement is allowed only before or after the target.
			/// </summary>
			public DragDropActions GetDragDropActions(List<Parcel> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None)
			{
				var parameter = new DropCommandParameter<Parcel> { TargetEntities = targetEntities, SourceEntities = sourceEntities, Position = position };
				// Runs by recording the single target's key. It can run only when no dragged
				// parcel is also a target, which is what refuses a parcel dropped on itself.
				var command = new DelegateCommand<object>(
					p => Executed.Add("merge into " + ((DropCommandParameter<Parcel>)p).TargetEntities.Single().EntityKey),
					p => !((DropCommandParameter<Parcel>)p).SourceEntities.Cast<Parcel>().Intersect(((DropCommandParameter<Parcel>)p).TargetEntities).Any());
				var merge = new ContextMenuItem("merge", "Merge", null, command, false, parameter);
				return new DragDropActions
				{
					ContextMenuItems = new List<IContextMenuItem> { merge },
					DefaultMenuItem = merge,
					PlacementAllowed = position == DropPosition.Before || position == DropPosition.After
				};
			}
		}

		/// <summary>
		/// A context menu view that is its own view model: setting ViewModel is ignored and Show
		/// only sets IsOpen, so the test can read what the helper filled in.
		/// </summary>
		private sealed class ContextMenu : IContextMenuView, IContextMenuViewModel
		{
			public IContextMenuViewModel ViewModel { get => this; set { } }
			public bool AddCancel { get; set; }
			public bool IsOpen { get; private set; }
			public void Show() => IsOpen = true;
			public List<IContextMenuItem> ContextMenuItems { get; set; }
			public IContextMenuItem DefaultMenuItem { get; set; }
			public IContextMenuItemsViewModel ContextMenuItemsViewModel { get; set; }
		}

		[Fact]
		public void ContextMenuItemsAreFoundInSubMenusAndListedUnderTheirMenusTitle()
		{
			var insertFirst = new ContextMenuItem("insert_first", "First", null, null, false);
			var insertLast = new ContextMenuItem("insert_last", "Last", null, null, false);
			var items = new List<IContextMenuItem>
			{
				new ContextMenuItem("unassign", "Unassign", null, null, false),
				new ContextMenuItem("insert", "Insert", new List<IContextMenuItem> { insertFirst, insertLast }),
				new ContextMenuItem("unassign_again", "Unassign", null, null, false)
			};

			// The search goes into sub-menus, and an unknown identifier gives null.
			Assert.Same(insertLast, items.FindMenuItem("insert_last"));
			Assert.Null(items.FindMenuItem("delete"));

			var listed = items.ToMenuItemsList();
			// Sub-items are listed as "parent - child". The second item titled Unassign is left
			// out, so only three of the four leaf items appear.
			Assert.Equal(new[] { "Unassign", "Insert - First", "Insert - Last" }, listed.Select(i => i.Title));
		}

		[Fact]
		public void ListingSubMenuItemsLeavesTheMenuTitlesAsTheyWere()
		{
			var insertFirst = new ContextMenuItem("insert_first", "First", null, null, false);
			var items = new List<IContextMenuItem> { new ContextMenuItem("insert", "Insert", new List<IContextMenuItem> { insertFirst }) };

			// The list is built once and thrown away, to show that a second build gives the same
			// titles.
			items.ToMenuItemsList();

			Assert.Equal("First", insertFirst.Title);
			// The sub-item keeps its own title, so building the list more than once never adds the
			// prefix twice.
			Assert.Equal("Insert - First", items.ToMenuItemsList().Single().Title);
		}

		[Fact]
		public void ADropRunsTheTargetsDefaultActionOrOffersItsActions()
		{
			// The helper finds the actions service and the menu view through the container, so
			// both are registered before any drop.
			IUnityContainer container = UnityLocator.NewContainer();
			var actions = new ParcelActions();
			var contextMenu = new ContextMenu();
			container.RegisterInstance<IEntityActionsService<Parcel>>(actions);
			container.RegisterInstance<IContextMenuView>(contextMenu);
			var target = new Parcel { EntityKey = 1 };
			var dragged = new List<Parcel> { new Parcel { EntityKey = 2 } };

			var drop = new DropObject { DropData = dragged, ObjectDroppedOn = target, DropPosition = DropPosition.Before };
			// Parcel 2 dropped before parcel 1: the merge can run and a Before position allows
			// placement.
			Assert.True(EntityActionsHelper.DropAllowedByEntityType(typeof(Parcel), drop));
			Assert.True(EntityActionsHelper.PlacementAllowedByEntityType(typeof(Parcel), drop));
			EntityActionsHelper.ExecuteDropByEntityType(typeof(Parcel), drop);
			// With no right-click, the default item runs at once: one merge into the target's key.
			Assert.Equal(new[] { "merge into 1" }, actions.Executed);

			// A parcel dropped on itself: the default action refuses, and placing on it is not a placement.
			var onItself = new DropObject { DropData = new List<Parcel> { target }, ObjectDroppedOn = target, DropPosition = DropPosition.None };
			// The dragged parcel is the target, so the merge cannot run; with no position,
			// placement is refused as well.
			Assert.False(EntityActionsHelper.DropAllowedByEntityType(typeof(Parcel), onItself));
			Assert.False(EntityActionsHelper.PlacementAllowedByEntityType(typeof(Parcel), onItself));

			// A right-click drag offers the actions in a context menu instead of running the default one.
			var rightClick = new DropObject { DropData = dragged, ObjectDroppedOn = new List<Parcel> { target }, DragDropType = DragDropType.RightClick };
			Assert.True(EntityActionsHelper.DropAllowedByEntityType(typeof(Parcel), rightClick));
			EntityActionsHelper.ExecuteDropByEntityType(typeof(Parcel), rightClick);
			// The menu is shown with a cancel entry and the service's one merge item.
			Assert.True(contextMenu.IsOpen && contextMenu.AddCancel);
			Assert.Equal("merge", contextMenu.ContextMenuItems.Single().Identifier);
			// The first drop's merge is still the only one recorded, so the right-click ran
			// nothing.
			Assert.Single(actions.Executed);

			// Entities whose type has no actions take no drops.
			Assert.False(EntityActionsHelper.DropAllowedByEntityType(typeof(DomainEntity), drop));
		}
	}
}
