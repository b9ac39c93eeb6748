/*
 * Edits one cell set: its identifier, its description and which cells belong to it. Populate
 * copies the entity's fields and fills the child view model's assigned list from the set's cell
 * keys. It fills the unassigned list from cached cells that appear in no cached cell set. A
 * handler subscribed in the constructor copies every change to the child's assigned list into
 * AssignedCells. The edit, add and remove commands work through the child view model's own
 * commands. PrepareItem writes the fields and the assigned cells' keys back into the entity.
 */
#region Using Directives

using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using ProjectResources = Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources.ProjectResources;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// View model for maintaining a cell set.
    /// </summary>
    public class CellSetViewModel : SpatialEntityViewModel<CellSet>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CellSetViewModel class.
        /// </summary>
        public CellSetViewModel(
            CellChildrenViewModel cellChildrenViewModel,
            IEntityCache<CellSet> cellSetCache,
            IEntityCache<Cell> cellCache,
            MapViewModel mapViewModel,
            IUserMessageService userMessageService)
        {
            _userMessageService = userMessageService;

            MapViewModel = mapViewModel;

            CellChildrenViewModel = cellChildrenViewModel;
            // The handler is attached before any Populate runs, so AssignedCells follows the
            // child's assigned list from the first load onward.
            CellChildrenViewModel.AssignedEntities.CollectionChanged += AssignedEntities_CollectionChanged;
            CellChildrenViewModel.DeleteEntitiesPrompt = ProjectResources.DeleteCellsPrompt;

            AddChild(cellChildrenViewModel);

            _cellCache = cellCache;
            _cellSetCache = cellSetCache;

            AssignedCells = new ObservableCollectionEx<Cell>();

            RemoveCellCommand = new DelegateCommandEx<Cell>(RemoveCellExecute, false);
            EditCellCommand = new DelegateCommandEx<Cell>(EditCellExecute, EditCellCanExecute, false);
            EditAllCellsCommand = new DelegateCommandEx(EditAllCellsExecute, EditCellCanExecute, false);
            AddCellCommand = new DelegateCommandEx(AddCellExecute, false);
        }

        #endregion

        #region Members

        private string _identifier;
        private string _description;

        private IEntityCache<Cell> _cellCache;
        private IEntityCache<CellSet> _cellSetCache;
        private IUserMessageService _userMessageService;

        #endregion

        #region Properties

        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;

                    OnPropertyChanged("Identifier");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;

                    OnPropertyChanged("Description");
                }
            }
        }

        public CellChildrenViewModel CellChildrenViewModel { get; private set; }
        public MapViewModel MapViewModel { get; private set; }
        public ObservableCollectionEx<Cell> AssignedCells { get; private set; }
        public ICommand RemoveCellCommand { get; private set; }
        public ICommand EditCellCommand { get; private set; }
        public ICommand EditAllCellsCommand { get; private set; }
        public ICommand AddCellCommand { get; private set; }
        
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the child's lists from scratch. A null keys array leaves the assigned list
        /// empty, and a key whose lookup returns null is skipped without notice. A cached cell
        /// counts as unassigned only when no cached cell set lists it. For example, if the cache
        /// holds cells A, B and C and one cached set lists A, then B and C are offered.
        /// </summary>
        private void PopulateCellChildrenViewModel(long[] keys)
        {
            CellChildrenViewModel.UnassignedEntities.Clear();
            CellChildrenViewModel.AssignedEntities.Clear();

            // Emptied along with both lists, so nothing queued for deletion before this load
            // carries over.
            CellChildrenViewModel.EntitiesToDelete.Clear();

            if (keys != null)
            {
                var allAssignedCells = new List<Cell>();

                foreach (long key in keys)
                {
                    var cell = EntityLookupTool.LookupEntityByKey<Cell>(key, false, false);

                    if (cell != null)
                        allAssignedCells.Add(cell);
                }

                CellChildrenViewModel.AssignedEntities.AddRange(allAssignedCells, true);
            }

            var assignedCellSetCells = new List<Cell>();

            foreach (var item in _cellSetCache.Cache)
                assignedCellSetCells.AddRange(item.Cells);

            var notAssignedCells = new List<Cell>();

            foreach (var item in _cellCache.Cache)
            {
                // List.Contains is a linear scan, so the work grows with the number of cached
                // cells times the number of cells held by all cached sets.
                if (assignedCellSetCells.Contains(item) == false)
                    notAssignedCells.Add(item);
            }

            CellChildrenViewModel.UnassignedEntities.AddRange(notAssignedCells, true);

            // The map is fitted only when at least one cell is assigned, so an empty set leaves
            // the map view as it was.
            if (CellChildrenViewModel.AssignedEntities.Any())
                MapViewModel.Fit(CellChildrenViewModel.AssignedEntities,false,true);
            
        }

        /// <summary>
        /// Makes the given cell the only selected item so the child's edit command acts on it
        /// alone. Unlike the can-execute check, it does not restore the earlier selection.
        /// </summary>
        private void EditCellExecute(Cell cell)
        {
            CellChildrenViewModel.SelectedAssignedItems.Clear();
            CellChildrenViewModel.SelectedAssignedItems.Add(cell);

            CellChildrenViewModel.EditEntitiesCommand.Execute(null);
        }

        /// <summary>
        /// Asks the child's edit command about this one cell by selecting only it, calling
        /// CanExecute and then putting the earlier selection back in its original order. The
        /// selection is copied into a list first, because clearing the live collection would
        /// otherwise lose it.
        /// </summary>
        private bool EditCellCanExecute(Cell cell)
        {
            var previousSelection = CellChildrenViewModel.SelectedAssignedItems.Cast<Cell>().ToList();

            CellChildrenViewModel.SelectedAssignedItems.Clear();
            CellChildrenViewModel.SelectedAssignedItems.Add(cell);

            bool canExecute = CellChildrenViewModel.EditEntitiesCommand.CanExecute(null);

            CellChildrenViewModel.SelectedAssignedItems.Clear();
            foreach (Cell item in previousSelection)
                CellChildrenViewModel.SelectedAssignedItems.Add(item);

            return canExecute;
        }

        /// <summary>
        /// Selects every assigned cell so that one run of the child's edit command covers the whole
        /// set.
        /// </summary>
        private void EditAllCellsExecute()
        {
            CellChildrenViewModel.SelectedAssignedItems.Clear();

            foreach (Cell item in CellChildrenViewModel.AssignedEntities)
            {
                CellChildrenViewModel.SelectedAssignedItems.Add(item);
            }

            CellChildrenViewModel.EditEntitiesCommand.Execute(null);
        }

        /// <summary>
        /// The parameterless overload is the one bound to the non-generic EditAllCellsCommand. It
        /// is true only when at least one cell is assigned.
        /// </summary>
        private bool EditCellCanExecute()
        {
            return CellChildrenViewModel.AssignedEntities.Count > 0;
        }

        /// <summary>
        /// A No answer leaves both lists untouched. Any other answer goes on to remove the cell,
        /// but only if it is currently assigned.
        /// </summary>
        private void RemoveCellExecute(Cell cell)
        {
            var header = string.Format(ProjectResources.RemoveCellMessage, cell.ToString());

            if (_userMessageService.AskQuestion(header, "", MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                return;

            //is cell exist in collection then remove
            if (cell != null && CellChildrenViewModel.AssignedEntities.Contains(cell))
            {
                // While the handler is detached, changes that the unassign command makes to
                // AssignedEntities are not copied into AssignedCells. The explicit Remove below
                // updates AssignedCells instead, and the handler is reattached afterwards so later
                // changes are copied again.
                CellChildrenViewModel.AssignedEntities.CollectionChanged -= AssignedEntities_CollectionChanged;

                //remove cell from CellChildrenViewModel body and map.
                List<Cell> removeCell = new List<Cell>() { cell };
                // The child's own unassign command takes the cell out of the assigned list and
                // updates the rest of the child view model.
                CellChildrenViewModel.UnassignEntitiesCommand.Execute(removeCell);                

                //remove cell from Maintain Grid
                AssignedCells.Remove(cell);

                CellChildrenViewModel.AssignedEntities.CollectionChanged += AssignedEntities_CollectionChanged;
            }

        }

        private void AddCellExecute()
        {            
            CellChildrenViewModel.AssignNewEntitiesCommand.Execute(null);
        }

        /// <summary>
        /// Keeps AssignedCells equal to the child's AssignedEntities. A Reset rebuilds it from the
        /// whole source list. Otherwise old items are removed and new items are added, so a Replace
        /// swaps the old cell for the new one. Each item is cast to Cell, so an item of any other
        /// type would throw.
        /// </summary>
        private void AssignedEntities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                AssignedCells.Clear();

                AssignedCells.AddRange(CellChildrenViewModel.AssignedEntities,false);
            }

            if (e.OldItems != null)
            {
                List<Cell> removedItems = new List<Cell>();

                foreach (Cell item in e.OldItems)
                {
                    removedItems.Add(item);
                }

                AssignedCells.RemoveRange(removedItems,false);
            }

            if (e.NewItems != null)
            {
                List<Cell> addedItems = new List<Cell>();

                foreach (Cell item in e.NewItems)
                {
                    addedItems.Add(item);
                }

                AssignedCells.AddRange(addedItems,false);
            }

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populates the view model from a given object.
        /// </summary>
        /// <param name="item">Object to populate from.</param>
        /// <param name="editState">Edit state of the object.</param>
        /// <param name="existingEntities">Existing entities in application.</param>
        public override void Populate(CellSet item, EntityEditState editState, Collection<CellSet> existingEntities)
        {
            base.Populate(item, editState, null);

            // Only an existing entity keeps its identifier. In every other edit state the
            // identifier starts empty, while the description is still copied.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;
            
            // A CellSet with null CellEntityKeys ends up with no assigned cells.
            PopulateCellChildrenViewModel(item.CellEntityKeys);

            // Cleared after all fields and lists are filled, so loading the entity is not counted
            // as an unsaved edit.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepare object to be sent up to the server.
        /// </summary>
        /// <param name="item">Object to prepare.</param>
        public override void PrepareItem(ref CellSet item)
        {
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.Description = Description;

            // The region key is overwritten only when the current region context has one.
            // Otherwise the item keeps the value it already had.
            if (SingleRegionContext.Current.RegionEntityKey != null) { item.RegionEntityKey = SingleRegionContext.Current.RegionEntityKey.Value; }

            // Keys follow the order of the assigned list. With no cells assigned, this gives an
            // empty array rather than null.
            List<long> cellKeys = new List<long>();
            foreach (Cell cell in CellChildrenViewModel.AssignedEntities)
            {
                cellKeys.Add(cell.EntityKey);
            }
            item.CellEntityKeys = cellKeys.ToArray();

            // Cleared once the entity holds the current values, so the view model no longer
            // reports unsaved changes.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validate the view model.
        /// </summary>
        /// <returns>Validation result.</returns>
        public override ValidationResult Validate()
        {
            // The checks run in order: identifier, then description, then the base class. The
            // first failure is returned at once, so only one error is reported at a time.
            ValidationResult result = CellSet.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = CellSet.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            return base.Validate();
        }
        #endregion
    }
}
