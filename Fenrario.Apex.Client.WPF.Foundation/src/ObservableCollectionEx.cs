using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Foundation
{
	/// <summary>
	/// ObservableCollectionEx
	/// </summary>
	public class ObservableCollectionEx<T> : ObservableCollection<T>
	{
		/// <summary>
		/// While true, OnCollectionChanged drops every event, so a bulk operation raises one event
		/// at the end instead of one per item.
		/// </summary>
		bool _suspendCollectionChangeNotification;



		/// <summary>
		/// Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection(Of T) class.
		/// </summary>
		public ObservableCollectionEx()
			: base()
		{
		}


		/// <summary>
		/// Initializes a new instance of the ICollection(Of T>) class that contains elements copied
		/// from the specified collection.
		/// </summary>
		/// <param name="collection">collection: The collection from which the elements are copied.</param>
		/// <exception cref="System.ArgumentNullException">The collection parameter cannot be null.</exception>
		public ObservableCollectionEx(IEnumerable<T> collection)
			: base(collection)
		{
		}


		/// <summary>
		/// Initializes a new instance of the ICollection(Of T>) class that contains elements
		/// copied from the specified list
		/// </summary>
		/// <param name="list">list: The list from which the elements are copied.</param>
		/// <exception cref="System.ArgumentNullException">The list parameter cannot be null.</exception>
		public ObservableCollectionEx(List<T> list)
			: base(list)
		{
		}



		/// <summary>
		/// Efficiently adds new items to the end of collection
		/// </summary>
		/// <param name="items">Items to add</param>
		public void AddRange(IEnumerable<T> items, bool sendReset = false)
		{
			// Items is the inner list: editing it raises nothing by itself. Count, Item[] and the
			// change event are raised in the finally block.
			_suspendCollectionChangeNotification = true;

			List<T> addedItems = new List<T>();

			try
			{
				foreach (T arg in items)
				{
					Items.Add(arg);
					addedItems.Add(arg);
				}
			}
			finally
			{
				// If enumeration or an add throws, the items already added are still announced.
				// The flag is cleared first so that event is not dropped.
				_suspendCollectionChangeNotification = false;

				if (addedItems.Any())
				{
					NotifyCollectionChangedEventArgs collectionChangedArgs;

					if (sendReset)
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
					}
					else
					{
						// WPF collection views reject change events that carry more than one item.
						// Pass sendReset when a view is bound.
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, addedItems);
					}

					RaiseCollectionChanged(collectionChangedArgs);
				}
			}
		}



		/// <summary>
		/// Efficiently adds new items to the end of collection if they are not already there
		/// </summary>
		/// <param name="items">Items to add</param>
		public void AddIfUnique(IEnumerable<T> items, bool sendReset = false)
		{
			_suspendCollectionChangeNotification = true;

			List<T> addedItems = new List<T>();

			try
			{
				foreach (T arg in items)
				{
					// Only items the call reports as added go into the event.
					if (Items.AddIfUnique(arg))
					{
						addedItems.Add(arg);
					}
				}
			}
			finally
			{
				_suspendCollectionChangeNotification = false;

				if (addedItems.Any())
				{
					NotifyCollectionChangedEventArgs collectionChangedArgs;

					if (sendReset)
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
					}
					else
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, addedItems);
					}

					RaiseCollectionChanged(collectionChangedArgs);
				}
			}
		}



		/// <summary>
		/// Efficiently removes specified items from the collection (if they are there)
		/// </summary>
		/// <param name="items">Items to remove</param>
		/// <returns>List of items that were removed</returns>
		public List<T> RemoveRange(IEnumerable<T> items, bool sendReset = false)
		{
			_suspendCollectionChangeNotification = true;

			List<T> removedItems = new List<T>();

			try
			{
				foreach (T arg in items)
				{
					// Remove takes out only the first equal element, so each listed item removes
					// at most one occurrence.
					if (Items.Remove(arg))
					{
						removedItems.Add(arg);
					}
				}
			}
			finally
			{
				_suspendCollectionChangeNotification = false;

				if (removedItems.Any())
				{
					NotifyCollectionChangedEventArgs collectionChangedArgs;

					if (sendReset)
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
					}
					else
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItems);
					}

					RaiseCollectionChanged(collectionChangedArgs);
				}
			}

			return removedItems;
		}



		/// <summary>
		/// Efficiently replaces (if such items are there already) specified items in collection
		/// </summary>
		/// <param name="items">Items to replace</param>
		/// <returns>New items replaced</returns>
		public List<T> ReplaceRange(IEnumerable<T> items, bool sendReset = false)
		{
			_suspendCollectionChangeNotification = true;

			List<T> oldItems = new List<T>();
			List<T> newItems = new List<T>();

			try
			{
				foreach (T newItem in items)
				{
					// The item replaces the first element equal to it. With reference equality,
					// the old and new item are the same object.
					int i = Items.IndexOf(newItem);
					if (i >= 0)
					{
						T oldItem = Items[i];
						Items[i] = newItem;

						oldItems.Add(oldItem);
						newItems.Add(newItem);
					}
				}
			}
			finally
			{
				_suspendCollectionChangeNotification = false;

				if (newItems.Any())
				{
					NotifyCollectionChangedEventArgs collectionChangedArgs;

					if (sendReset)
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
					}
					else
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItems, oldItems);
					}

					RaiseCollectionChanged(collectionChangedArgs);
				}
			}

			return newItems;
		}



		/// <summary>
		/// Replaces a single item
		/// </summary>
		/// <param name="item"></param>
		/// <param name="sendReset"></param>
		public void Replace(T item, bool sendReset = false)
		{
			int index = IndexOf(item);
			if (index >= 0)
			{
				// The indexer raises its own Replace event, so sendReset has no effect here.
				this[index] = item;
			}
		}



		/// <summary>
		/// Efficiently removes specified items from the collection (if they are there)
		/// </summary>
		/// <param name="match">A method to identify items to remove</param>
		/// <returns>List of items that were removed</returns>
		public List<T> RemoveWhere(Predicate<T> match)
		{
			List<T> itemsToRemove = new List<T>();
			// Matches are collected first because removing from the collection while enumerating
			// it would throw.
			foreach (T item in this)
			{
				if (match(item))
				{
					itemsToRemove.Add(item);
				}
			}

			return RemoveRange(itemsToRemove, false);
		}



		/// <summary>
		/// Efficiently adds and removed items from the collection at once
		/// </summary>
		/// <param name="itemsToAdd">Items to add</param>
		/// <param name="itemsToRemove">Items to remove</param>
		public void AddAndRemove(IEnumerable<T> itemsToAdd, IEnumerable<T> itemsToRemove, bool sendReset = false)
		{
			_suspendCollectionChangeNotification = true;

			List<T> removedItems = new List<T>();
			List<T> addedItems = new List<T>();

			try
			{
				// Adds run before removes. An item in both lists is added and then the first equal
				// element is removed, which may be an earlier one.
				foreach (T arg in itemsToAdd)
				{
					Items.Add(arg);
					addedItems.Add(arg);
				}

				foreach (T arg in itemsToRemove)
				{
					if (Items.Remove(arg))
					{
						removedItems.Add(arg);
					}
				}
			}
			finally
			{
				_suspendCollectionChangeNotification = false;

				// The event is always Reset, because one event cannot carry both added and removed
				// items.
				if (addedItems.Any() || removedItems.Any())
				{
					NotifyCollectionChangedEventArgs collectionChangedArgs;

					if (sendReset)
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
					}
					else
					{
						collectionChangedArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
					}

					RaiseCollectionChanged(collectionChangedArgs);
				}
			}
		}



		/// <summary>
		/// Raised always when collection is reset - because individual Add/Remove operations are suppressed.
		/// </summary>
		public void Reset()
		{
			// This goes through OnCollectionChanged, so it is dropped if raised during a bulk
			// operation. It raises no Count or Item[] change.
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}



		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			if (_suspendCollectionChangeNotification == false)
			{
				base.OnCollectionChanged(e);
			}
		}



		private void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			// Bindings on Count and the indexer see the change only through these, since the
			// inner-list edits raised nothing.
			OnPropertyChanged(new PropertyChangedEventArgs("Count"));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(args);
		}
	}
}
