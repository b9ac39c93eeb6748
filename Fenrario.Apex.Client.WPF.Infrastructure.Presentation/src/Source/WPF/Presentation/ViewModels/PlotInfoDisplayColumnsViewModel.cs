/*
 * Keeps a plot-info layout as two inherited column lists, ColumnsToDisplay and ColumnsToHide, and
 * moves columns between them by drag-and-drop (DropAllowed, then ExecuteDrop) or by the add and
 * remove commands. An entry whose Identifier equals PlotInfoLineBreak.LineBreakIdentifier is
 * handled as a reusable separator. The hidden list keeps one such entry, seeded by the
 * constructor, and the code here never takes it out of that list. Each line break that reaches the
 * displayed list is built as a new ColumnAttributes, so the layout can hold several. A line break
 * leaving the displayed list is discarded rather than added to the hidden list, and moved columns
 * are mostly reset to FixedStyle.None.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class PlotInfoDisplayColumnsViewModel : DisplayColumnsViewModel
    {
        #region Data Elements

        private bool _displayFieldLabels;

        #endregion

        #region Constructor

        public PlotInfoDisplayColumnsViewModel(
            IUnityContainer container,
            ICustomLogger logger,
            IDragDropListViewModel displayedListViewModel,
            IDragDropListViewModel notDisplayedListViewModel) : base(
            container,
            logger,
            displayedListViewModel,
            notDisplayedListViewModel)
        {
            // Seeds the hidden list with its line-break template before any column can be moved;
            // nothing is added when ColumnsToHide is null.
            CreateColumnAttributes();
            AllowColumnLocking = false;
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        public bool DisplayFieldLabels
        {
            get { return _displayFieldLabels; }

            set
            {
                _displayFieldLabels = value;
                OnPropertyChanged("DisplayFieldLabels");
            }
        }

        /// <summary>
        /// Appends the columns in their given order. Each line-break entry is replaced by a new
        /// instance with the same identifier and descriptor and no fixed style, so the entries
        /// added here are never the hidden list's template object.
        /// </summary>
        public void AddColumnsToDisplay(List<ColumnAttributes> columns)
        {
            foreach (ColumnAttributes column in columns)
            {
                if (!string.Equals(column.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                {
                    ColumnsToDisplay.Add(column);
                }    
                else
                {
                    var lineBreakColumn = new ColumnAttributes
                    {
                        Identifier = PlotInfoLineBreak.LineBreakIdentifier,
                        PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor,
                        FixedColumnStyle = FixedStyle.None
                    };
                    ColumnsToDisplay.Add(lineBreakColumn);
                }
            }
        }

        /// <summary>
        /// Skips line breaks, because the hidden list already holds its own line-break template
        /// from the constructor.
        /// </summary>
        public void AddColumnsToHide(List<ColumnAttributes> columns)
        {
            foreach (var column in columns)
            {
                if (!string.Equals(column.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                {
                    ColumnsToHide.Add(column);
                }
            }
        }

        public override void ExecuteDrop(DropObject dropObject)
        {
            // Drop data that is not a sequence of objects ends the drop with no change. Otherwise
            // each item is cast to ColumnAttributes and collected locally.
            var droppedItemsList = dropObject.DropData as IEnumerable<object>;
            if (droppedItemsList == null)
            {
                return;
            }
            var droppedItems = new ObservableCollection<ColumnAttributes>();
            foreach (var dropItem in droppedItemsList)
            {
                droppedItems.Add((ColumnAttributes)dropItem);
            }

            // Drop onto the hidden list: the hidden-side selection is cleared, and each item loses
            // its fixed style and is removed from the displayed list. Only ordinary columns are
            // added to ColumnsToHide, so a dragged line break simply leaves the layout.
            if (dropObject.DestinationContainer == ColumnsToHide)
            {
                NotDisplaySelectedItems.Clear();

                foreach (var droppedItem in droppedItems)
                {
                    droppedItem.FixedColumnStyle = FixedStyle.None;
                    ColumnsToDisplay.Remove(droppedItem);
                    if (!string.Equals(droppedItem.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                    {
                        ColumnsToHide.Add(droppedItem);
                    }
                }
            }
            else if (dropObject.DestinationContainer == ColumnsToDisplay)
            {
                // Drop onto the displayed list: each item is first removed from ColumnsToDisplay,
                // so a reorder inside that list leaves no duplicate, and it becomes part of the
                // new selection. Ordinary columns also leave ColumnsToHide, while the hidden
                // line-break template stays where it is.
                DisplaySelectedItems.Clear();

                foreach (var item in droppedItems)
                {
                    ColumnsToDisplay.Remove(item);
                    DisplaySelectedItems.Add(item);

                    if (!string.Equals(item.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                    {
                        ColumnsToHide.Remove(item);
                    }
                }

                if (dropObject.ObjectDroppedOn is ColumnAttributes)
                {
                    // DropAllowed refuses a drop onto a row that is itself being dragged, so the
                    // target row is still in the list after the removals above and IndexOf finds
                    // it.
                    var dropPosition = dropObject.ObjectDroppedOn as ColumnAttributes;
                    // Before: each item goes in at the target row's current index, and the row
                    // shifts right after each insert, so [A, B] dropped before X gives A, B, X.
                    // After: items go in at the row's index plus one in reverse order, B then A,
                    // which gives X, A, B.
                    if (dropObject.DropPosition == DropPosition.Before)
                    {
                        foreach (var columnAttributes in droppedItems)
                        {
                            if (!string.Equals(columnAttributes.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                            {
                                InsertDisplayColumn(ColumnsToDisplay.IndexOf(dropPosition), columnAttributes);
                                columnAttributes.FixedColumnStyle = FixedStyle.None;
                            }
                            else
                            {
                                var lineBreakColumnAttr = new ColumnAttributes();
                                lineBreakColumnAttr.Identifier = PlotInfoLineBreak.LineBreakIdentifier;
                                lineBreakColumnAttr.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                                lineBreakColumnAttr.FixedColumnStyle = FixedStyle.None;
                                InsertDisplayColumn(ColumnsToDisplay.IndexOf(dropPosition), lineBreakColumnAttr);
                                DisplaySelectedItems.Add(lineBreakColumnAttr);
                            }
                        }
                    }
                    else
                    {
                        foreach (var columnAttributes in droppedItems.Reverse())
                        {
                            if (!string.Equals(columnAttributes.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                            {
                                InsertDisplayColumn(ColumnsToDisplay.IndexOf(dropPosition) + 1, columnAttributes);
                                columnAttributes.FixedColumnStyle = FixedStyle.None;
                            }
                            else
                            {
                                var lineBreakColumnAttr = new ColumnAttributes();
                                lineBreakColumnAttr.Identifier = PlotInfoLineBreak.LineBreakIdentifier;
                                lineBreakColumnAttr.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                                lineBreakColumnAttr.FixedColumnStyle = FixedStyle.None;

                                InsertDisplayColumn(ColumnsToDisplay.IndexOf(dropPosition) + 1, lineBreakColumnAttr);
                                DisplaySelectedItems.Add(lineBreakColumnAttr);
                            }
                        }
                    }
                }
                else if (dropObject.ObjectDroppedOn is PlotInfoDisplayColumnsViewModel)
                {
                    // A drop on the view model itself rather than on a row appends at the end with
                    // ColumnsToDisplay.Add, building a new line-break instance as before; the
                    // fixed style of ordinary columns is left as it is on this path.
                    foreach (var columnAttributes in droppedItems)
                    {
                        if (!string.Equals(columnAttributes.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                        {
                            ColumnsToDisplay.Add(columnAttributes);
                        }
                        else
                        {
                            var lineBreakColumnAttr = new ColumnAttributes();
                            lineBreakColumnAttr.Identifier = PlotInfoLineBreak.LineBreakIdentifier;
                            lineBreakColumnAttr.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                            lineBreakColumnAttr.FixedColumnStyle = FixedStyle.None;
                            ColumnsToDisplay.Add(lineBreakColumnAttr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only a non-empty drop aimed at one of the two lists. It refuses a drop onto a
        /// row that is among the dragged items. For the hidden list it also refuses any ordinary
        /// column already in that list, while a line break does not block the drop.
        /// </summary>
        public override bool DropAllowed(DropObject dropObject)
        {
            var droppedItems = dropObject.DropData as IEnumerable<object>;
            if (droppedItems == null)
            {
                return false;
            }

            var droppedItemsCollection = new ObservableCollection<ColumnAttributes>();
            foreach (var dropItem in droppedItems)
            {
                droppedItemsCollection.Add((ColumnAttributes)dropItem);
            }

            if (droppedItemsCollection.Count > 0)
            {
                if (dropObject.DestinationContainer == ColumnsToDisplay ||
                    dropObject.DestinationContainer == ColumnsToHide)
                {
                    if (dropObject.ObjectDroppedOn is ColumnAttributes &&
                       droppedItemsCollection.Contains(dropObject.ObjectDroppedOn as ColumnAttributes))
                    {
                        return false;
                    }

                    if (dropObject.DestinationContainer == ColumnsToHide)
                    {
                        foreach (var dropItem in droppedItemsCollection)
                        {
                            if (!string.Equals(dropItem.Identifier, PlotInfoLineBreak.LineBreakIdentifier) && 
                                ColumnsToHide.Contains(dropItem))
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
        /// Appends the hidden-side selection to the end of the displayed list. The insert index is
        /// fixed before the loop, and the loop walks the snapshot backwards. With display [X, Y]
        /// (index 2) and selection [A, B], B goes in first and then A, giving X, Y, A, B; an empty
        /// display list gives index 0. A selected line break stays in the hidden list, and a new
        /// copy is inserted instead.
        /// </summary>
        protected override void AddDisplayPropertyExecute()
        {
            var druid = ColumnsToDisplay.Count - 1;

            // The loop works on a fixed copy of the selection, so removals from ColumnsToHide
            // cannot change what it iterates.
            var columnsToHide = new ColumnAttributes[NotDisplaySelectedItems.Count];
            NotDisplaySelectedItems.CopyTo(columnsToHide, 0);

            for (var i = columnsToHide.Length - 1; i >= 0; i--)
            {
                var columnAttributes = columnsToHide[i];
                if (!string.Equals(columnAttributes.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                {
                    columnAttributes.FixedColumnStyle = FixedStyle.None;
                    InsertDisplayColumn(druid + 1, columnAttributes);
                    ColumnsToHide.Remove(columnAttributes);
                }
                else
                {
                    var lineBreakColumnAttr = new ColumnAttributes();
                    lineBreakColumnAttr.Identifier = PlotInfoLineBreak.LineBreakIdentifier;
                    lineBreakColumnAttr.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                    lineBreakColumnAttr.FixedColumnStyle = FixedStyle.None;
                    InsertDisplayColumn(druid + 1, lineBreakColumnAttr);
                }
            }
        }

        /// <summary>
        /// Moves the display-side selection out of the displayed list, working from an array copy.
        /// Ordinary columns are added to ColumnsToHide. A line break is discarded, and only a
        /// PropertyChanged for ColumnsToHide is raised in its place.
        /// </summary>
        protected override void RemoveDisplayPropertyExecute()
        {
            var columnsToRemove = new ColumnAttributes[DisplaySelectedItems.Count];
            DisplaySelectedItems.CopyTo(columnsToRemove, 0);
            
            foreach (var column in columnsToRemove)
            {
                if (ColumnsToDisplay.Contains(column))
                {
                    column.FixedColumnStyle = FixedStyle.None;
                    ColumnsToDisplay.Remove(column);
                }
                if (string.Equals(column.Identifier, PlotInfoLineBreak.LineBreakIdentifier))
                {
                    OnPropertyChanged("ColumnsToHide");
                }
                else
                {
                    ColumnsToHide.Add(column);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the template only when no hidden entry already has the line-break identifier, so
        /// repeated calls never create a second one. It goes in at index 0.
        /// </summary>
        private void CreateColumnAttributes()
        {
            if (ColumnsToHide != null)
            {
                if (!ColumnsToHide.ToList().Exists(c => c.Identifier == PlotInfoLineBreak.LineBreakIdentifier))
                {
                    var lineBreakColumnAttr = new ColumnAttributes();
                    lineBreakColumnAttr.Identifier = PlotInfoLineBreak.LineBreakIdentifier;
                    lineBreakColumnAttr.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                    lineBreakColumnAttr.FixedColumnStyle = FixedStyle.None;
                    ColumnsToHide.Insert(0, lineBreakColumnAttr);
                }
            }
        }

        #endregion
    }
}
