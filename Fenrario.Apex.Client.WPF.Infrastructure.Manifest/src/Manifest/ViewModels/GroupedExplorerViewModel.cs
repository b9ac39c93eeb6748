using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
	//
	// Summary:
	//     Data context for an explorer view that displays groupings of items for the
	//     selected node in a data tree.
	//
	// Type parameters:
	//   TGroup:
	//     Type of entity to group by.
	public class GroupedExplorerViewModel<TGroup> : BaseViewModel where TGroup : DomainEntity
	{
		//
		// Summary:
		//     Item, the details for which will be displayed in the child explorer.
		public class GroupItem
		{
			//
			// Summary:
			//     The constructor.
			//
			// Parameters:
			//   node:
			//     Node for which the grouping displays.
			public GroupItem(IDataTreeNode node)
			{
				Node = node;
			}

			//
			// Summary:
			//     Node for which the grouping displays.
			public IDataTreeNode Node
			{
				get;
				private set;
			}

			//
			// Summary:
			//     Retrieves the display text for the item.
			//
			// Returns:
			//     A string containing the display text.
			public override string ToString()
			{
				return string.Format(ProjectResources.GrouptItemFormatString, Node.Item.ToString(), Node.Children.Count);
			}

			//
			// Summary:
			//     Determines if the given object is equal to this instance.
			//
			// Parameters:
			//   obj:
			//     The object to compare.
			//
			// Returns:
			//     True if the object is equal to this instance, false otherwise.
			public override bool Equals(object obj)
			{
				GroupItem groupItem = obj as GroupItem;
				if (groupItem != null)
				{
					// Equality and hash code go by the node's item. A group rebuilt from a new
					// node therefore still matches the previous selection.
					return Node.Item.Equals(groupItem.Node.Item);
				}
				return false;
			}

			//
			// Summary:
			//     Gets the hash code for this instance.
			//
			// Returns:
			//     The hash code of the node's item.
			public override int GetHashCode()
			{
				return Node.Item.GetHashCode();
			}
		}

		private IDataTreeNode _displayedNode;

		private GroupItem _selectedGroup;

		private DataStore _dataStore;

		private ObservableCollection<GroupItem> _groups;

		private IEntityToolbarViewModel<TGroup> _toolbarViewModel;

		private string _titleOverride;

		//
		// Summary:
		//     The child explorer view model used to display the details of a selected grouping.
		public ExplorerViewModel<TGroup> ChildExplorerViewModel
		{
			get;
			set;
		}

		//
		// Summary:
		//     The data store for the application.
		public DataStore DataStore
		{
			get
			{
				return _dataStore;
			}
			set
			{
				// Runs before the field is set, so the handler receives the old store and can
				// unsubscribe from it. ChildExplorerViewModel must already be assigned, since it
				// is dereferenced first.
				HandleDataStoreChanged(_dataStore, value);
				_dataStore = value;
			}
		}

		//
		// Summary:
		//     Node for which the grouping displays.
		public IDataTreeNode DisplayedNode
		{
			get
			{
				return _displayedNode;
			}
			set
			{
				if (_displayedNode != value)
				{
					_displayedNode = value;
					HandleDisplayedNodeChanged();
					OnPropertyChanged("DisplayedNode");
				}
			}
		}

		//
		// Summary:
		//     The selected grouping in the groupings.
		public GroupItem SelectedGroup
		{
			get
			{
				return _selectedGroup;
			}
			set
			{
				// There is no equality check, so assigning the same group still reruns the handler
				// and raises the notification.
				_selectedGroup = value;
				HandleSelectedGroupChanged();
				OnPropertyChanged("SelectedGroup");
			}
		}

		//
		// Summary:
		//     The groupings for the selected node.
		public ObservableCollection<GroupItem> Groups
		{
			get
			{
				return _groups;
			}
			set
			{
				_groups = value;
				OnPropertyChanged("Groups");
			}
		}

		//
		// Summary:
		//     The view model for the toolbar.
		public IEntityToolbarViewModel<TGroup> ToolbarViewModel
		{
			get
			{
				return _toolbarViewModel;
			}
			set
			{
				_toolbarViewModel = value;
				HandleToolbarViewModelChanged();
			}
		}

		//
		// Summary:
		//     Overrides the title for the data pane.
		public string TitleOverride
		{
			get
			{
				return _titleOverride;
			}
			set
			{
				_titleOverride = value;
				if (value != null)
				{
					// A null override leaves the current title in place;
					// HandleDisplayedNodeChanged only sets titles while no override exists.
					TitleInfo.Title = value;
				}
				OnPropertyChanged("TitleOverride");
			}
		}

		//
		// Summary:
		//     Constructor.
		public GroupedExplorerViewModel()
		{
			Groups = new ObservableCollection<GroupItem>();
			UpdateTitle(ProjectResources.ExplorerViewCaption);
		}

		private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
		{
			ChildExplorerViewModel.DataStore = newValue;
			if (oldValue != null)
			{
				oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
				oldValue.LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Unsubscribe(RequestDisplayedNodesEventHandler);
			}
			if (newValue != null)
			{
				newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
				newValue.LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Subscribe(RequestDisplayedNodesEventHandler);
			}
			if (ToolbarViewModel != null)
			{
				ToolbarViewModel.DataStore = newValue;
			}
		}

		private void HandleDisplayedNodeChanged()
		{
			// Captured before Groups is cleared so the same item can be reselected below.
			// Otherwise the first group is taken, and none when the node has no children.
			GroupItem oldSelectedGroup = SelectedGroup;
			if (ToolbarViewModel != null)
			{
				ToolbarViewModel.ParentEntity = (DisplayedNode != null) ? DisplayedNode.Item : null;
			}
			Groups.Clear();
			if (DisplayedNode != null)
			{
				IList<IDataTreeNode> children = DisplayedNode.Children;
				// Iterates a copy, so changes to the node's children during the loop don't affect
				// it.
				foreach (IDataTreeNode item in children.ToList())
				{
					Groups.Add(new GroupItem(item));
				}
			}
			// Assigning here runs HandleSelectedGroupChanged, which also updates the child
			// explorer and the toolbar.
			SelectedGroup = Groups.FirstOrDefault((GroupItem g) => g.Equals(oldSelectedGroup));
			if (SelectedGroup == null && Groups.Count > 0)
			{
				SelectedGroup = Groups[0];
			}
			if (TitleOverride == null)
			{
				if (DisplayedNode != null)
				{
					UpdateTitle(DisplayedNode.Item.ToShortString());
				}
				else
				{
					UpdateTitle(ProjectResources.ExplorerViewCaption);
				}
			}
		}

		private void HandleSelectedGroupChanged()
		{
			if (SelectedGroup != null)
			{
				// The child explorer gets the data store's node for the item, not the node held by
				// the group. DataStore must be set.
				ChildExplorerViewModel.DisplayedNode = DataStore.FindNodeForItem(SelectedGroup.Node.Item);
			}
			else
			{
				ChildExplorerViewModel.DisplayedNode = null;
			}
			if (ToolbarViewModel != null)
			{
				ToolbarViewModel.SelectedItems.Clear();
				if (SelectedGroup != null)
				{
					// An item that isn't a TGroup is added and focused as null.
					ToolbarViewModel.SelectedItems.Add(SelectedGroup.Node.Item as TGroup);
					ToolbarViewModel.FocusedItem = SelectedGroup.Node.Item as TGroup;
				}
				else
				{
					ToolbarViewModel.FocusedItem = null;
				}
			}
		}

		private void RequestDisplayedNodesEventHandler(RequestDisplayedNodesPayload payload)
		{
			if (DisplayedNode != null)
			{
				payload.AddNode(DisplayedNode);
			}
		}

		private void DataTreeUpdatedEventHandler(object o)
		{
			if (DisplayedNode != null)
			{
				// The setter reacts only when the store returns a different node instance.
				DisplayedNode = DataStore.FindUpdatedNode(DisplayedNode);
			}
		}

		private void HandleToolbarViewModelChanged()
		{
			if (ToolbarViewModel != null)
			{
				ToolbarViewModel.DataStore = DataStore;
				if (DisplayedNode != null)
				{
					ToolbarViewModel.ParentEntity = DisplayedNode.Item;
					if (SelectedGroup != null)
					{
						// Adds to the toolbar selection without clearing it first.
						ToolbarViewModel.SelectedItems.Add(SelectedGroup.Node.Item as TGroup);
						ToolbarViewModel.FocusedItem = SelectedGroup.Node.Item as TGroup;
					}
				}
			}
		}
	}
}
