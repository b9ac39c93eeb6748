using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View model class for <see cref="SortingDetail"/>
    /// </summary>
    public class SortDetailViewModel : BaseViewModel, ISortDetailViewModel
    {
        #region Private Fields

        /// <summary>
        /// Stores the value of a sorting detail Property
        /// </summary>
        SortingDetail _sortingDetailProperty;

        /// <summary>
        /// Stores the value of the Selected Column
        /// </summary>
        EntityPropertyDescriptor _selectedColumn;

        /// <summary>
        /// Stores the Column list
        /// </summary>
        private ObservableCollection<EntityPropertyDescriptor> _columnsList;

        /// <summary>
        /// Stores the value of the logger
        /// </summary>
        private ICustomLogger _logger;

        /// <summary>
        /// Keys are the localized display texts of the two order types. If both localize to the
        /// same text, the initializer throws on construction because of the duplicate key.
        /// </summary>
        private readonly Dictionary<string, SortingDetail.OrderType> _orderTypes = new Dictionary<string, SortingDetail.OrderType>()
        { 
            { SortingDetail.OrderType.Ascending.ToLocalizedString() , SortingDetail.OrderType.Ascending }, 
            { SortingDetail.OrderType.Descending.ToLocalizedString(), SortingDetail.OrderType.Descending} 
        };
        /// <summary>
        /// List of available order types.
        /// </summary>
        public Dictionary<string, SortingDetail.OrderType> OrderTypes
        {
            get
            {
                return _orderTypes;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns or sets SelectedColumn value
        /// </summary>
        public EntityPropertyDescriptor SelectedColumn
        {
            get
            {
                return _selectedColumn;
            }
            set
            {
                if (_selectedColumn != value)
                {
                    _selectedColumn = value;
                    OnPropertyChanged("SelectedColumn");
                    if (_selectedColumn != null)
                    {
                        // Requires SortingDetailProperty to be set before a non-null column is
                        // selected. Selecting null leaves the detail's previous Property and
                        // ColumnIdentifier in place.
                        SortingDetailProperty.Property = _selectedColumn.SortField;
                        SortingDetailProperty.ColumnIdentifier = _selectedColumn.Identifier;
                        CompositePropertyDescriptor compositePropertyDescriptor = _selectedColumn as CompositePropertyDescriptor;
                        // Only composite descriptors overwrite DescriberProperties. For other
                        // descriptors the detail keeps whatever describer properties it already
                        // had.
                        if (compositePropertyDescriptor != null)
                        {
                            SortingDetailProperty.DescriberProperties = compositePropertyDescriptor.DescriberProperties;
                        }
                    }
                    // Raised after the detail has been updated, and also when the selection is
                    // cleared to null.
                    if (SelectedColumnChanged != null)
                    {
                        this.SelectedColumnChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Occurs when selected column getting changed.
        /// </summary>
        public event EventHandler SelectedColumnChanged;

        /// <summary>
        /// Occurs when selected order direction getting changed.
        /// </summary>
        public event EventHandler SortingDetailDirectionChanged;

        /// <summary>
        /// Returns or sets SortingDetailProperty value
        /// </summary>
        #region SortingDetailProperty
        public SortingDetail SortingDetailProperty
        {
            get
            {
                return _sortingDetailProperty;
            }
            set
            {
                // The field is assigned first so that the SelectedColumn setter writes into this
                // new detail. If no column has a matching SortField, the selection becomes null.
                _sortingDetailProperty = value;
                if (value != null && value.Property != null)
                {
                    if (_columnsList.Count > 0)
                    {
                        SelectedColumn = _columnsList.FirstOrDefault(cd => cd.SortField == value.Property);
                    }
                }
                // Runs the list through the setter again. This re-adds the selected column if it
                // is missing, or picks the first column when nothing is selected.
                ColumnsList = _columnsList;
                OnPropertyChanged("SortingDetailProperty");
            }
        }
        #endregion

        /// <summary>
        /// Returns or sets SortingDetailDirection value
        /// </summary>
        #region SortingDetailOrderDirection
        public SortingDetail.OrderType SortingDetailOrderDirection
        {
            get
            {
                // Both accessors dereference SortingDetailProperty, so it must be non-null before
                // the direction is read or written.
                return SortingDetailProperty.Direction;
            }
            set
            {
                if (SortingDetailProperty.Direction != value)
                {
                    // Notifies and raises the event only when the direction actually changes.
                    SortingDetailProperty.Direction = value;
                    OnPropertyChanged("SortingDetailOrderDirection");
                    if (SortingDetailDirectionChanged != null)
                    {
                        this.SortingDetailDirectionChanged(this, new EventArgs());
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns or sets ColumnsList value
        /// </summary>
        #region ColumnsList
        public ObservableCollection<EntityPropertyDescriptor> ColumnsList
        {
            get
            {
                return _columnsList;
            }
            set
            {
                // Copies into a new collection, so later edits to the caller's collection do not
                // show here. A null value throws.
                var tempColList = new EntityPropertyDescriptor[value.Count];
                value.CopyTo(tempColList, 0);
                _columnsList = new ObservableCollection<EntityPropertyDescriptor>(tempColList);
                if (SortingDetailProperty != null)
                {
                    if (SelectedColumn != null)
                    {
                        // If the selected column is not in the new list, it is appended and the
                        // list is re-sorted by Title. For example, 3 columns plus the missing
                        // selection gives 4 columns in Title order. Otherwise the caller's order
                        // is kept.
                        if (!_columnsList.Contains(SelectedColumn))
                        {
                            _columnsList.Add(SelectedColumn);
                            _columnsList = new ObservableCollection<EntityPropertyDescriptor>(_columnsList.OrderBy(p => p.Title));
                        }
                    }
                    else
                    {
                        if (_columnsList.Count > 0)
                        {
                            // Setting the first column also writes its sort field into the detail.
                            SelectedColumn = _columnsList[0];
                        }
                    }
                }
                OnPropertyChanged("ColumnsList");
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a instance of SortDetailViewModel by using the given logger.
        /// </summary>
        public SortDetailViewModel(ICustomLogger logger)
        {
            _logger = logger;
            _logger.SetLoggerName(GetType());
            DeleteCommand = new DelegateCommandEx(DeleteCommandExecute, _logger, true);
            AddNewSortCommand = new DelegateCommandEx(AddNewSortCommandExecute, AddNewSortCommandCanExecute, _logger, true);
            // Must exist before SortingDetailProperty is assigned, because that setter reads its
            // Count.
            _columnsList = new ObservableCollection<EntityPropertyDescriptor>();
        }
        #endregion

        #region Load

        /// <summary>
        /// Invokes the delete event
        /// </summary>
        void DeleteCommandExecute()
        {
            //to raise the event in UI 
            if (Delete != null)
            {
                // Raised with null event args, so handlers must not read them.
                Delete(this, null);
            }
        }
        #endregion
        #region Save 

         /// <summary>
        /// occurs when user deletes a sorting detail
        /// </summary>
        public event EventHandler Delete;

        /// <summary>
        /// Command that deletes the sorting detail
        /// </summary>
        public ICommand DeleteCommand
        {get; private set; }

        #endregion

        #region Add New Search Element
                
        /// <summary>
        /// Invokes the add new sort detail event
        /// </summary>
        void AddNewSortCommandExecute()
        {
            if (AddNewSortDetail != null)
            {
                AddNewSortDetail(this, null);
            }
        }

        /// <summary>
        /// Returns whether a new sort detail can be added
        /// </summary>
        bool AddNewSortCommandCanExecute()
        {
            // Disabled unless there are at least two columns to choose from. With exactly one
            // column, no new sort detail can be added.
            return ColumnsList.Count > 1;
        }

        /// <summary>
        /// occurs when user adds a sorting detail
        /// </summary>
        public event EventHandler AddNewSortDetail;

        /// <summary>
        /// Command that adds a new sorting detail
        /// </summary>
        public ICommand AddNewSortCommand
        {get; private set; }
        #endregion

        #endregion
    }
}
