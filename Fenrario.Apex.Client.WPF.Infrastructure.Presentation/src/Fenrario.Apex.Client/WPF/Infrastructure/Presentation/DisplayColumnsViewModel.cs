/*
 * Keeps the displayed and hidden column lists for a grid column chooser and moves columns between
 * them through commands and drag and drop. Both drag-drop list view models get this object as
 * their DropViewModel, so their drops come back to DropAllowed and ExecuteDrop. ColumnsToDisplay
 * holds left-locked columns at the start, unlocked ones in the middle and right-locked ones at the
 * end, and each command works out its insert index from those blocks. The CanExecute methods also
 * set and announce the visibility of their buttons. DisplayedColumnsRemoved is raised whenever
 * columns leave the displayed list.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class DisplayColumnsViewModel : EditableViewModel, IDropViewModel,IDisplayColumnsViewModel
    {

        #region Private Members

        public IDragDropListViewModel NotDisplayedListViewModel { get; private set; }

        /// <summary>
        /// Each read builds a new collection from the list's current selection; items that are not
        /// ColumnAttributes come through as null.
        /// </summary>
        public ObservableCollection<ColumnAttributes> NotDisplaySelectedItems
        {
            get
            {
                ObservableCollection<ColumnAttributes> selectedItems = new ObservableCollection<ColumnAttributes>();

                foreach (var item in NotDisplayedListViewModel.SelectedItems)
                {
                    selectedItems.Add(item as ColumnAttributes);
                }

                return selectedItems;
            }
        }

        public IDragDropListViewModel DisplayedListViewModel { get; private set; }

        public ObservableCollection<ColumnAttributes> DisplaySelectedItems
        {
            get
            {

                ObservableCollection<ColumnAttributes> selectedItems = new ObservableCollection<ColumnAttributes>();

                foreach (var item in DisplayedListViewModel.SelectedItems)
                {
                    selectedItems.Add(item as ColumnAttributes);
                }

                return selectedItems;
            }

        }

        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        public ObservableCollection<ColumnAttributes> ColumnsToDisplay
        {
            get
            {
                return _columnsToDisplay;
            }
            set
            {
                if (ColumnsToDisplay != value)
                {
                    _columnsToDisplay = value;
                    OnPropertyChanged("ColumnsToDisplay");
                }
            }
        }

        public ObservableCollection<ColumnAttributes> ColumnsToHide
        {
            get
            {
                return _columnsToHide;
            }
            set
            {
                if (ColumnsToHide != value)
                {
                    _columnsToHide = value;
                    OnPropertyChanged("ColumnsToHide");
                }
            }
        }

        private ObservableCollection<ColumnAttributes> _columnsToDisplay;
        private ObservableCollection<ColumnAttributes> _columnsToHide;

        #endregion


        /// <summary>
        /// _logger is assigned before InitializeCommands because the commands are built with it;
        /// setting DropViewModel makes both lists send their drop checks and drops here.
        /// </summary>
        public DisplayColumnsViewModel(IUnityContainer container, ICustomLogger logger, IDragDropListViewModel displayedListViewModel, IDragDropListViewModel notDisplayedListViewModel)
        {
            _container = container;
            _logger = logger;

            InitializeCommands();

            ColumnsToDisplay = new ObservableCollection<ColumnAttributes>();
            ColumnsToHide = new ObservableCollection<ColumnAttributes>();

            DisplayedListViewModel = displayedListViewModel;
            DisplayedListViewModel.DropViewModel = this;

            NotDisplayedListViewModel = notDisplayedListViewModel;
            NotDisplayedListViewModel.DropViewModel = this;
            AllowColumnLocking = true;
        }


        protected override void OnDispose()
        {
            base.OnDispose();
        }

        #region Protected Methods

        /// <summary>
        /// Selected hidden columns go in just before the right-locked block, unlocked. For [A, B,
        /// R1, R2] with R1 and R2 right-locked, the scan starts at 3, steps past R2 and R1 to 1 and
        /// stops at B, so inserts go to index 2.
        /// </summary>
        protected virtual void AddDisplayPropertyExecute()
        {
            int lastInsertedIndex = ColumnsToDisplay.Count - 1;

            for (int i = ColumnsToDisplay.Count - 1; i >= 0; i--)
            {
                if (ColumnsToDisplay[i].FixedColumnStyle != FixedStyle.Right)
                {
                    break;
                }
                lastInsertedIndex--;
            }
            // The selection is copied to an array because ColumnsToHide changes inside the loop.
            var currentSelectedAttributes = new ColumnAttributes[NotDisplaySelectedItems.Count];

            NotDisplaySelectedItems.CopyTo(currentSelectedAttributes, 0);

            // Going backwards and inserting each item at the same index leaves the added columns
            // in selection order.
            for (int i = currentSelectedAttributes.Length - 1; i >= 0; i--)
            {
                ColumnAttributes attribute = currentSelectedAttributes[i];
                if (!ColumnsToDisplay.Contains(attribute))
                {
                    ColumnsToDisplay.Insert(lastInsertedIndex + 1, attribute);
                    ColumnsToHide.Remove(attribute);
                    attribute.FixedColumnStyle = FixedStyle.None;
                }
            }
        }

        /// <summary>
        /// Moves selected displayed columns to the end of the hidden list and clears their lock;
        /// the event args carry every selected item, including any that were skipped because they
        /// were not displayed.
        /// </summary>
        protected virtual void RemoveDisplayPropertyExecute()
        {
            ColumnAttributes[] currentAttributes = new ColumnAttributes[DisplaySelectedItems.Count];
            DisplaySelectedItems.CopyTo(currentAttributes, 0);

            foreach (var column in currentAttributes)
            {
                if (ColumnsToDisplay.Contains(column))
                {
                    ColumnsToDisplay.Remove(column);
                    ColumnsToHide.Add(column);
                    column.FixedColumnStyle = FixedStyle.None;
                }
            }

            var dropArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
                currentAttributes.ToList());

            if (DisplayedColumnsRemoved != null)
            {
                DisplayedColumnsRemoved(this, dropArgs);
            }
        }

        /// <summary>
        /// lastInsertedIndex ends as the length of the leading left-locked block. Each selected
        /// column that is not already left-locked is moved to that index, and the index then grows
        /// by one. For [L1, A, B] with B selected, the index is 1 and the result is [L1, B, A].
        /// </summary>
        protected virtual void LockDisplayColumnLeftExecute()
        {
            int lastInsertedIndex = 0;
            foreach (var attribute in ColumnsToDisplay)
            {
                if (attribute.FixedColumnStyle != FixedStyle.Left)
                {
                    break;
                }
                lastInsertedIndex++;
            }

            foreach (var attribute in DisplaySelectedItems.ToList())
            {
                if (attribute.FixedColumnStyle != FixedStyle.Left)
                {
                    attribute.FixedColumnStyle = FixedStyle.Left;
                    ColumnsToDisplay.Remove(attribute);
                    ColumnsToDisplay.Insert(lastInsertedIndex, attribute);
                    lastInsertedIndex++;
                }
            }
        }


        /// <summary>
        /// Enabled only when locking is allowed and at least one selected column is not already
        /// left-locked; the button visibility follows the same result.
        /// </summary>
        protected virtual bool LockDisplayColumnLeftCanExecute()
        {
            bool canExecute = false;


            LockDisplayColumnLeftButtonVis = Visibility.Hidden;
            if (DisplaySelectedItems.Count > 0 && AllowColumnLocking)
            {
                foreach (var attribute in DisplaySelectedItems)
                {
                    if (attribute.FixedColumnStyle != FixedStyle.Left)
                    {
                        LockDisplayColumnLeftButtonVis = Visibility.Visible;
                        canExecute = true;
                        break;
                    }
                }
            }
            OnPropertyChanged("LockDisplayColumnLeftButtonVis", false, false);

            return canExecute;
        }

        /// <summary>
        /// Selected columns are unlocked and taken out first, and only then is the left-locked
        /// block counted, so a column that was in it is not counted. For [L1, L2, A] with L2
        /// selected, the count is 1 and the result is [L1, L2, A] with L2 unlocked.
        /// </summary>
        protected virtual void UnLockDisplayColumnLeftExecute()
        {
            var columnsToRelocate = new System.Collections.Generic.List<ColumnAttributes>();

            foreach (var attribute in DisplaySelectedItems.ToList())
            {

                attribute.FixedColumnStyle = FixedStyle.None;

                ColumnsToDisplay.Remove(attribute);
                columnsToRelocate.Add(attribute);
            }

            var lockedLeftScrollable = 0;

            foreach (var attribute in ColumnsToDisplay)
            {
                if (attribute.FixedColumnStyle != FixedStyle.Left)
                {
                    break;
                }

                lockedLeftScrollable++;
            }

            foreach (var item in columnsToRelocate)
            {
                ColumnsToDisplay.Insert(lockedLeftScrollable, item);
                lockedLeftScrollable++;
            }
        }

        /// <summary>
        /// True only when every selected column is left-locked; one that is not is enough to hide
        /// the button and return false.
        /// </summary>
        protected virtual bool UnLockDisplayColumnLeftCanExecute()
        {
            bool canExecute = true;
            UnLockDisplayColumnLeftButtonVis = Visibility.Visible;
            if (DisplaySelectedItems.Count > 0 && AllowColumnLocking)
            {
                foreach (var attribute in DisplaySelectedItems)
                {
                    if (attribute.FixedColumnStyle != FixedStyle.Left)
                    {
                        UnLockDisplayColumnLeftButtonVis = Visibility.Hidden;
                        canExecute = false;
                    }
                }
            }
            else
            {
                UnLockDisplayColumnLeftButtonVis = Visibility.Hidden;
                canExecute = false;
            }
            OnPropertyChanged("UnLockDisplayColumnLeftButtonVis", false, false);

            return canExecute;
        }

        /// <summary>
        /// lastInsertedIndex ends as the index of the last column before the right-locked block. A
        /// selected column is removed before it is inserted, so the insert lands just before that
        /// block. For [A, B, C, R1] with A and B selected, the index is 2, and the steps give [B,
        /// C, A, R1] and then [C, A, B, R1].
        /// </summary>
        protected virtual void LockDisplayColumnRightExecute()
        {
            int lastInsertedIndex = ColumnsToDisplay.Count - 1;

            for (int i = ColumnsToDisplay.Count - 1; i >= 0; i--)
            {
                if (ColumnsToDisplay[i].FixedColumnStyle != FixedStyle.Right)
                {
                    break;
                }
                lastInsertedIndex--;
            }

            foreach (var attribute in DisplaySelectedItems.ToList())
            {
                if (attribute.FixedColumnStyle != FixedStyle.Right)
                {
                    attribute.FixedColumnStyle = FixedStyle.Right;
                    ColumnsToDisplay.Remove(attribute);
                    ColumnsToDisplay.Insert(lastInsertedIndex, attribute);
                }
            }
        }

        /// <summary>
        /// Enabled only when locking is allowed and at least one selected column is not already
        /// right-locked.
        /// </summary>
        protected virtual bool LockDisplayColumnRightCanExecute()
        {
            bool canExecute = false;

            LockDisplayColumnRightButtonVis = Visibility.Hidden;
            if (DisplaySelectedItems.Count > 0 && AllowColumnLocking)
            {
                foreach (var attribute in DisplaySelectedItems)
                {
                    if (attribute.FixedColumnStyle != FixedStyle.Right)
                    {
                        LockDisplayColumnRightButtonVis = Visibility.Visible;
                        canExecute = true;
                        break;
                    }
                }
            }
            OnPropertyChanged("LockDisplayColumnRightButtonVis", false, false);

            return canExecute;
        }

        /// <summary>
        /// Selected columns are unlocked and taken out, then put back in selection order at the
        /// start of the remaining right-locked block.
        /// </summary>
        protected virtual void UnLockDisplayColumnRightExecute()
        {
            var columnsToRelocate = new System.Collections.Generic.List<ColumnAttributes>();


            foreach (var attribute in DisplaySelectedItems.ToList())
            {

                attribute.FixedColumnStyle = FixedStyle.None;


                ColumnsToDisplay.Remove(attribute);
                columnsToRelocate.Add(attribute);
            }

            int lastInsertedIndex = ColumnsToDisplay.Count - 1;

            // The scan moves down past right-locked columns and adds one back at the first other
            // column, which gives the block's start index. For [A, R2] the index goes from 1 to 0,
            // then back to 1 at A.
            for (int i = ColumnsToDisplay.Count - 1; i >= 0; i--)
            {
                if (ColumnsToDisplay[i].FixedColumnStyle != FixedStyle.Right)
                {
                    lastInsertedIndex++;
                    break;
                }
                lastInsertedIndex--;
            }

            // The index reaches -1 when the list is empty or every remaining column is
            // right-locked, so it is clamped to the front.
            if (lastInsertedIndex < 0)
            {
                lastInsertedIndex = 0;
            }


            foreach (var item in columnsToRelocate)
            {
                ColumnsToDisplay.Insert(lastInsertedIndex, item);
                lastInsertedIndex++;
            }
        }

        /// <summary>
        /// True only when every selected column is right-locked; the loop stops at the first one
        /// that is not.
        /// </summary>
        protected virtual bool UnLockDisplayColumnRightCanExecute()
        {

            bool canExecute = true;
            UnLockDisplayColumnRightButtonVis = Visibility.Visible;
            if (DisplaySelectedItems.Count > 0 && AllowColumnLocking)
            {
                foreach (var attribute in DisplaySelectedItems)
                {
                    if (attribute.FixedColumnStyle != FixedStyle.Right)
                    {
                        canExecute = false;
                        UnLockDisplayColumnRightButtonVis = Visibility.Hidden;
                        break;
                    }
                }
            }
            else
            {
                canExecute = false;
                UnLockDisplayColumnRightButtonVis = Visibility.Hidden;
            }
            OnPropertyChanged("UnLockDisplayColumnRightButtonVis", false, false);

            return canExecute;
        }



        protected virtual bool AddDisplayColumnsCanExecute()
        {
            return (NotDisplaySelectedItems.Count > 0);
        }

        protected virtual bool RemoveDisplayColumnsCanExecute()
        {
            return DisplaySelectedItems.Count > 0;
        }

        /// <summary>
        /// Raises a change for ColumnsToDisplay itself, and not only the collection's own
        /// notification, on each insert.
        /// </summary>
        protected virtual void InsertDisplayColumn(int index, ColumnAttributes column)
        {
            ColumnsToDisplay.Insert(index, column);


            OnPropertyChanged("ColumnsToDisplay");
        }

        #endregion


        #region Public Events

        public event NotifyCollectionChangedEventHandler DisplayedColumnsRemoved;

        #endregion

        #region Public Properties

        public ICommand AddDisplayColumnsCommand { get; private set; }

        public ICommand RemoveDisplayColumnsCommand { get; private set; }

        public ICommand LockDisplayColumnLeftCommand { get; private set; }

        public ICommand UnLockDisplayColumnLeftCommand { get; private set; }

        public ICommand LockDisplayColumnRightCommand { get; private set; }

        public ICommand UnLockDisplayColumnRightCommand { get; private set; }

        public Visibility LockDisplayColumnLeftButtonVis { get; set; }

        public Visibility UnLockDisplayColumnLeftButtonVis { get; set; }

        public Visibility LockDisplayColumnRightButtonVis { get; set; }

        public Visibility UnLockDisplayColumnRightButtonVis { get; set; }

        public bool AllowColumnLocking { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each command pairs an Execute method with its CanExecute method.
        /// </summary>
        private void InitializeCommands()
        {
            AddDisplayColumnsCommand = new DelegateCommandEx(AddDisplayPropertyExecute,
                AddDisplayColumnsCanExecute, _logger);

            RemoveDisplayColumnsCommand = new DelegateCommandEx(RemoveDisplayPropertyExecute,
                RemoveDisplayColumnsCanExecute, _logger);

            LockDisplayColumnLeftCommand = new DelegateCommandEx(LockDisplayColumnLeftExecute,
                LockDisplayColumnLeftCanExecute, _logger);

            UnLockDisplayColumnLeftCommand = new DelegateCommandEx(UnLockDisplayColumnLeftExecute,
                UnLockDisplayColumnLeftCanExecute, _logger);

            LockDisplayColumnRightCommand = new DelegateCommandEx(LockDisplayColumnRightExecute,
                LockDisplayColumnRightCanExecute);

            UnLockDisplayColumnRightCommand = new DelegateCommandEx(UnLockDisplayColumnRightExecute,
                UnLockDisplayColumnRightCanExecute, _logger);
        }

        #endregion

        /// <summary>
        /// A drop whose data is not a sequence is ignored; the explicit cast in the loop throws for
        /// any item that is not ColumnAttributes.
        /// </summary>
        public virtual void ExecuteDrop(DropObject dropObject)
        {
            var columns = dropObject.DropData as System.Collections.Generic.IEnumerable<object>;
            if (columns == null)
            {
                return;
            }

            var draggedOverColumns = new ObservableCollection<ColumnAttributes>();
            foreach (ColumnAttributes item in columns)
            {
                draggedOverColumns.Add(item);
            }

            // Columns dropped onto the hidden list are appended there and unlocked; Remove simply
            // returns false for any column that was not displayed.
            if (dropObject.DestinationContainer == ColumnsToHide)
            {
                NotDisplaySelectedItems.Clear();
                foreach (var column in draggedOverColumns)
                {
                    ColumnsToDisplay.Remove(column);
                    ColumnsToHide.Add(column);
                    column.FixedColumnStyle = FixedStyle.None;
                    NotDisplaySelectedItems.Add(column);
                }
                var dropArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, draggedOverColumns);

                if (DisplayedColumnsRemoved != null)
                {
                    DisplayedColumnsRemoved(this, dropArgs);
                }
            }
            else if (dropObject.DestinationContainer == ColumnsToDisplay)
            {
                // Remove dropped columns from both containers.
                foreach (var column in draggedOverColumns)
                {
                    // Removing the columns first means a column dragged inside the displayed list
                    // is moved rather than shown twice.
                    ColumnsToDisplay.Remove(column);
                    ColumnsToHide.Remove(column);
                }

                if (dropObject.ObjectDroppedOn is ColumnAttributes)
                {
                    ColumnAttributes droppedOn = dropObject.ObjectDroppedOn as ColumnAttributes;

                    // Place it before.
                    if (dropObject.DropPosition == DropPosition.Before)
                    {
                        foreach (var column in draggedOverColumns)
                        {
                            // IndexOf is looked up again on each pass because every insert shifts
                            // droppedOn one place to the right. For [A, X, B] with P and Q dropped
                            // before X, the result is [A, P, Q, X, B].
                            InsertDisplayColumn(ColumnsToDisplay.IndexOf(droppedOn), column);
                            column.FixedColumnStyle = droppedOn.FixedColumnStyle;
                        }
                    }

                    // Place it after.
                    else
                    {
                        // Each column goes in right after droppedOn, so the reverse order keeps
                        // the drop order. For [A, X, B] with P and Q, Q goes in first and the
                        // result is [A, X, P, Q, B]. The columns take droppedOn's lock style and
                        // stay in its block.
                        foreach (var column in draggedOverColumns.Reverse())
                        {
                            InsertDisplayColumn(ColumnsToDisplay.IndexOf(droppedOn) + 1, column);
                            column.FixedColumnStyle = droppedOn.FixedColumnStyle;
                        }
                    }
                }

                else if (dropObject.ObjectDroppedOn is DisplayColumnsViewModel)
                {
                    // A drop on the list area itself appends the columns, and each one takes the
                    // lock style of the current last column. Dropping after a right-locked block
                    // therefore joins it.
                    foreach (var column in draggedOverColumns)
                    {
                        if ((ColumnsToDisplay.Count > 0) &&
                            (ColumnsToDisplay.Last() != null))
                        {
                            column.FixedColumnStyle = ColumnsToDisplay.Last().FixedColumnStyle;
                        }
                        ColumnsToDisplay.Add(column);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only a non-empty set of columns aimed at one of the two lists.
        /// </summary>
        public virtual bool DropAllowed(DropObject dropObject)
        {
            var columns = dropObject.DropData as System.Collections.Generic.IEnumerable<object>;
            if (columns == null)
            {
                return false;
            }

            var draggedOverColumns = new ObservableCollection<ColumnAttributes>();
            foreach (ColumnAttributes item in columns)
            {
                draggedOverColumns.Add(item);
            }

            if (draggedOverColumns.Count > 0)
            {
                if ((dropObject.DestinationContainer == ColumnsToDisplay ||
                     dropObject.DestinationContainer == ColumnsToHide))
                {
                    // Are we dropping on an item we will be removing?
                    if (dropObject.ObjectDroppedOn is ColumnAttributes &&
                        draggedOverColumns.Contains(dropObject.ObjectDroppedOn as ColumnAttributes))
                    {
                        // ExecuteDrop removes the dragged columns before looking up the drop
                        // target, so a target among them would not be found at all.
                        return false;
                    }

                    // Are we adding dropped columns that are already in the destination container?
                    if (dropObject.DestinationContainer == ColumnsToHide)
                    {
                        // Dropping into the hidden list fails if any dragged column is already
                        // hidden there, which refuses a drag within that list.
                        foreach (var column in draggedOverColumns)
                        {
                            if (ColumnsToHide.Contains(column))
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every placement is accepted; DropAllowed is where drops are checked.
        /// </summary>
        public virtual bool PlacementAllowed(DropObject dropObject)
        {
            return true;
        }
    }
}
