using System;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Base class for view model that contains a collection of items and a focused item.
    /// </summary>
    /// <typeparam name="T">Type of item that is contained in the collection.</typeparam>
    public class BaseListViewModel<T> : BaseViewModel, IBaseListViewModel<T>
    {
        #region Constructor
		
        /// <summary>
        /// Default constructor.
        /// </summary>
        public BaseListViewModel(ITitleViewModel titleInfo)
            : base(titleInfo)
        {
            // SelectedItems is never null after construction unless it is replaced through its
            // public setter.
            SelectedItems = new ObservableCollectionEx<T>();
        }

        #endregion

        #region Private Properties

        private T _focusedItem;
        private object _itemssource;

        #endregion

        #region Public Methods

        /// <summary>
        /// Fire events if any items registered with the FocusItemChanged event.
        /// </summary>
        public void FireFocusItemChanged()
        {
            if (FocusItemChanged != null)
                FocusItemChanged(this, new EventArgs());
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Collection of SelectedItems
        /// </summary>
        public ObservableCollectionEx<T> SelectedItems { get; set; }

        /// <summary>
        /// The source of the list of items to be displayed.
        /// </summary>
        public object ItemsSource
        {
            get { return _itemssource;}
            set
            {
                // The field is stored before ItemsSourceModified is raised, and the event fires on
                // every assignment, including the same object or null.
                _itemssource = value;
                if (ItemsSourceModified != null)
                {
                    ItemsSourceModified(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Fired when modifications happend to the underlying ItemsSource object.
        /// </summary>
        public event EventHandler ItemsSourceModified;

        /// <summary>
        /// Event fired when the FocusedItem property is modified.
        /// </summary>
        public event EventHandler FocusItemChanged;

        /// <summary>
        /// Event fired when a changed to the Focused Item is requested.
        /// </summary>
        public event FocusItemChangeRequestedEventHandler FocusItemChangeRequested;

        /// <summary>
        /// Determines if views should allow for editting entities related to the focused item.
        /// </summary>
        public bool AllowEditOfRelatedItems { get; set; }

        /// <summary>
        /// The currently focused item in the list
        /// </summary>
        public T FocusedItem 
        { 
            get { return this._focusedItem; } 
            set 
            {
                // Returning here skips every event, including FocusItemChangeRequested.
                if (_focusedItem == null && value == null)
                {
                    // Current item is null and new item is null, don't do anything because this is just a scroll...
                    return;
                }

                // Reference identity, not Equals, decides a change, so an equal but distinct
                // instance is still treated as a new focus. For a value-type T each side is boxed
                // separately, so this is always false and every assignment counts as a change.
                bool itemRemainsTheSame = ReferenceEquals(_focusedItem, value); // To ensure that the Location Detail is Populated when values cleared by the user...

                if (FocusedItem == null || !itemRemainsTheSame)
                {
                    // The field is set before the events so handlers reading FocusedItem see the
                    // new value.
                    _focusedItem = value;
                    FireFocusItemChanged();
                    OnPropertyChanged("FocusedItem"); 
                }

                // This fires on every assignment that gets past the null check, even when the item
                // is unchanged. IsFocusItemChanged then tells listeners whether focus actually
                // moved.
                if (FocusItemChangeRequested != null)
                {
                    FocusItemChangeRequested(this, new FocusItemChangeRequestedEventArgs { IsFocusItemChanged = !itemRemainsTheSame });
                }
            } 
        }

        /// <summary>
        /// Deterimes if the UserControl that this ViewModel represenst is visible.
        /// </summary>
        public bool IsVisible{ get; set; }
        #endregion
    }
}
