using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
    /// <summary>
    /// Dialog for assigning equipment to a depot. Equipment already assigned is hidden from the
    /// available list, and saving raises RequestSaveDepotEquipment.
    /// </summary>
    public class RoutingSessionResourceDepotEquipmentViewModel : BaseDialogViewModel,IRoutingSessionResourceDepotEquipmentViewModel
    {
        #region Fields
        private IEntityCache<Equipment> _equipmentCache;
        private IEntityCache<Depot> _depotCache;
        private ObservableCollection<Equipment> _availableEquipment;
        private ObservableCollection<DepotEquipment> _existingDepotEquipment;
        private Depot _depot;
        private string _depotLookupText = string.Empty;
        #endregion

        #region Constructors
        public RoutingSessionResourceDepotEquipmentViewModel(
                ICustomLogger customLogger,
                IEntityCache<Equipment> equipmentCache,
                IEntityCache<Depot> depotCache,
                ITitleViewModel titleInfo
                )
            : base(titleInfo)
        {
            TitleInfo.Title = ProjectResources.DepotEquipmentTitle;
            _equipmentCache = equipmentCache;
            _depotCache = depotCache;

            SaveCurrentItems = new DelegateCommandEx(SaveExecute, CanSaveExecute, customLogger, true);
            SelectedEquipment = new ObservableCollection<Equipment>();
            // Adding or removing items raises a SelectedEquipment change, so validation that
            // depends on the selection count is re-evaluated.
            SelectedEquipment.CollectionChanged += SelectedEquipment_CollectionChanged;

            try
            {
                //default the selected depot
                if (SingleRegionContext.Current.Region.DefaultDepot != null)
                {
                    SelectedDepot = SingleRegionContext.Current.Region.DefaultDepot;
                }
                else
                {
                    // First throws when the depot cache is empty; the catch below absorbs that and
                    // leaves SelectedDepot null.
                    SelectedDepot = _depotCache.Cache.First();
                }
            }
            catch (Exception)
            {
                //This is a 'just do your best' type thing.  If it blows up - it blows up...
            }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the depot lookup text
        /// </summary>
        public string DepotLookupText 
        {
            get
            {
                return _depotLookupText;
            }
            set
            {
                if (_depotLookupText != value)
                {
                    _depotLookupText = value;
                    OnPropertyChanged("DepotLookupText");
                }
            }
        }

        /// <summary>
        /// Gets the list of available equipment.
        /// </summary>
        /// <value>The list of available equipment.</value>
        public ObservableCollection<Equipment> AvailableEquipment
        {
            get
            {
                if(_availableEquipment == null)
                    _availableEquipment = new ObservableCollection<Equipment>();
                return _availableEquipment;
            }
            set
            {
                if (_availableEquipment != value)
                {
                    _availableEquipment = value;
                    OnPropertyChanged("AvailableEquipment");
                }
            }
        }

        /// <summary>
        /// Gets the selected equipment types
        /// </summary>
        public ObservableCollection<Equipment> SelectedEquipment { get; private set; }

        /// <summary>
        /// Gets the existing depot equipment types
        /// </summary>
        public ObservableCollection<DepotEquipment> ExistingDepotEquipment
        {
            get
            {
                if (_existingDepotEquipment == null)
                    _existingDepotEquipment = new ObservableCollection<DepotEquipment>();
                return _existingDepotEquipment;
            }
            set
            {
                if (_existingDepotEquipment != value)
                {
                    _existingDepotEquipment = value;

                    // Replacing the collection recomputes the available list before listeners are
                    // notified.
                    UpdateAvailableEquipmentList();

                    OnPropertyChanged("ExistingDepotEquipment");
                }
            }
        }

        /// <summary>
        /// Gets the selected depot
        /// </summary>
        public Depot SelectedDepot
        {
            get { return _depot; }
            set
            {
                if (_depot != value)
                {
                    _depot = value;
                    UpdateAvailableEquipmentList();
                    OnPropertyChanged("SelectedDepot");
                }

                // This runs even when the depot is unchanged. It writes the field directly, so no
                // DepotLookupText change notification is raised here.
                if (value != null)
                {
                    //The text should be updated - the combo box does not handle it correctly.
                    _depotLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets the command used to perform the save current items operation.
        /// </summary>
        public ICommand SaveCurrentItems { get; private set; }
        #endregion

        #region Public Events

        /// <summary>
        /// Event raised when new depot equipment is to be saved.
        /// </summary>
        public event Action<DepotEquipment[]> RequestSaveDepotEquipment;
        #endregion

        /// <summary>
        /// Gets validation results for the view 
        /// </summary>
        /// <returns>ValidationResult</returns>
        public override ValidationResult Validate()
        {
            var result = new ValidationResult(true, null);

            // This check runs before DepotValidator so that a lookup text with no matching depot
            // reports the out-of-sync message rather than the validator's message.
            if (SelectedDepot == null && !string.IsNullOrEmpty(DepotLookupText))
            {
                //This implies that the combo box fell out of sync.  We should trigger a particular message for this situation.
                return new ValidationResult(false, string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.DepotTitle));
            }

            result = DepotEquipment.DepotValidator.Validate(SelectedDepot, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // An empty selection is invalid even when the depot passes validation.
            if (SelectedEquipment.Count == 0)
            {
                return new ValidationResult(false, ProjectResources.SelectAnEquipmentMessage);
            }

            return result;
        }
        #region Private Methods

        /// <summary>
        /// Updates the available equipment list.  We start with the entity cache and take away all of the equipment already assigned to the depot.
        /// </summary>
        private void UpdateAvailableEquipmentList()
        {
            // The list is rebuilt from the whole cache each time, and the new collection replaces
            // the old one so bindings see a single AvailableEquipment change.
            AvailableEquipment = new ObservableCollection<Equipment>(_equipmentCache.Cache);

            Equipment excluded = null;
            foreach (DepotEquipment de in ExistingDepotEquipment)
            {
                // SingleOrDefault throws if the equipment cache holds two items with the same
                // EntityKey, so keys there must be unique.
                excluded = AvailableEquipment.SingleOrDefault(e => e.EntityKey ==de.EquipmentEntityKey);

                if (excluded != null)
                    AvailableEquipment.Remove(excluded);
            }
        }
        #endregion

        #region Executable Methods
        private bool CanSaveExecute()
        {
            HasUnsavedChanges = true;
            return IsValid;
        }

        private void SaveExecute()
        {
            // Builds one record per selected equipment, all pointing at the current depot.
            // Selecting two items yields two records with the same DepotEntityKey.
            var depotEquipment = new System.Collections.Generic.List<DepotEquipment>();
            foreach (Equipment e in SelectedEquipment)
            {
                depotEquipment.Add(new DepotEquipment
                {
                    DepotEntityKey = SelectedDepot.EntityKey,
                    EquipmentEntityKey = e.EntityKey
                });
            }

            // The event is raised before the local lists are updated. With no subscriber, the
            // records are still added locally.
            if (RequestSaveDepotEquipment != null)
                RequestSaveDepotEquipment(depotEquipment.ToArray());

            // Items are added to the existing collection in place, which does not go through the
            // ExistingDepotEquipment setter, so the available list is rebuilt explicitly
            // afterwards.
            foreach (DepotEquipment de in depotEquipment)
            {
                ExistingDepotEquipment.Add(de);
            }

            UpdateAvailableEquipmentList();

            // Pre-selects the first remaining equipment so the selection is not empty for the next
            // save; when nothing remains, the selection is left as it is.
            if (AvailableEquipment.Any())
                SelectedEquipment.Add(AvailableEquipment.First());
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the <see cref="E:SelectedEquipment_CollectionChanged" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        private void SelectedEquipment_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedEquipment");
        }


        #endregion
    }
}
