using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Foundation
{
	#region Synchronized selection manager

	/// <summary>
	/// This keeps every registered grid's selection in step. A change from one grid is pushed to
	/// all of them, including the sender.
	/// </summary>
	public class SelectionManager
	{
		private List<ISynchronizedSelectionAware> _synchronizedObjects = new List<ISynchronizedSelectionAware>();

		private long _currentGroupId;



		public void Register(ISynchronizedSelectionAware synchronizedObject)
		{
			_synchronizedObjects.Add(synchronizedObject);
			// Registering the same object twice adds it twice, so it receives each update twice.
			synchronizedObject.SelectedItemsChanged += SelectedItemsChangedHandler;
		}



		public void Unregister(ISynchronizedSelectionAware synchronizedObject)
		{
			_synchronizedObjects.Remove(synchronizedObject);
			synchronizedObject.SelectedItemsChanged -= SelectedItemsChangedHandler;
		}



		public void SelectItems(IEnumerable<object> items)
		{
			SelectedItemsChangedEventArgs eventArgs = new SelectedItemsChangedEventArgs(items);
			// A null sender is never IOneWaySelection, so every registered target is updated.
			SelectedItemsChangedHandler(null, eventArgs);
		}



		public void ClearSelectedItems()
		{
			// All targets receive the same list instance.
			List<object> emptyList = new List<object>();
			foreach (ISynchronizedSelectionAware target in _synchronizedObjects)
			{
				target.SetSelectedItems(emptyList);
			}
		}



		private void SelectedItemsChangedHandler(object sender, SelectedItemsChangedEventArgs e)
		{
			// Copy selected items to a new list
			List<object> newSelectedItem = new List<object>(e.UpdatedSelectedItems);


			// Take into account group id, in case this selection handler is connected to more than one grid
			List<long> groupIds = new List<long>(newSelectedItem.Select((i => GetGroupId(i))));
			// When a new group appears, the first differing id becomes current and other groups'
			// items are dropped. For example, with current 1 and item ids [1, 2, 2], the group
			// becomes 2 and two items remain. The base GetGroupId never differs, so this applies
			// only in overrides.
			if (groupIds.Any((gid => gid != _currentGroupId)))
			{
				_currentGroupId = groupIds.FirstOrDefault(gid => gid != _currentGroupId);
				newSelectedItem.RemoveAll(i => GetGroupId(i) != _currentGroupId);
			}


			// The list is copied first, so later changes to the sender's collection do not alter
			// what targets receive.
			ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
				{
					if (sender is IOneWaySelection)//If sender is one way only then only update grids that are not one way.
					{
						//Go through each grid that is not one way and update their selected items
						foreach (ISynchronizedSelectionAware target in _synchronizedObjects.Where(o => !(o is IOneWaySelection)))
							target.SetSelectedItems(newSelectedItem);
					}
					else
					{
						// Go through each grid and update their selected items
						foreach (ISynchronizedSelectionAware target in _synchronizedObjects)
							target.SetSelectedItems(newSelectedItem);
					}
				});
		}
		protected virtual long GetGroupId(object item)
		{
			return _currentGroupId;
		}

	}

	#endregion
}
