using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    using ProjectResources = Infrastructure.Passes.Resources.ProjectResources;
    using CoreResources = Infrastructure.Core.Resources.ProjectResources;
    /// <summary>
    /// Defines a <see cref="DialogViewModel" /> for taking attributes of a <see cref="Depot"/> and
    /// <see cref="EquipmentType"/> pair to a quantity of resources that will be available through
    /// the pass.
    /// </summary>
    public class PassAttributesDepotEquipmentTypeQuantitiesViewModel : BaseDialogViewModel, IPassAttributesDepotEquipmentTypeQuantitiesViewModel
    {
        /// <summary>
        /// Gets or sets a list of <see cref="DepotEquipmentTypeQuantity">DepotEquipmentTypeQuantities</see>
        /// that are the pairs of <see cref="Depot">Depots</see> that constrain the range of <see cref="EquipmentType">EquipmentTypes</see>
        /// of resources that will be available through this <see cref="Pass"/>.
        /// </summary>
        private ObservableCollection<DepotEquipmentTypeQuantity> _existingQuantities;
        /// <summary>
        /// Gets or sets a list of <see cref="EquipmentType">EquipmentTypes</see> to choose from.
        /// </summary>
        private ObservableCollection<EquipmentType> _availableEquipmentTypes;
        /// <summary>
        /// Gets or sets the <see cref="IEntityCache{T}" /> for the <see cref="EquipmentType" />
        /// </summary>
        private IEntityCache<EquipmentType> _equipmentTypeCache;
        /// <summary>
        /// Gets or sets the <see cref="IEntityCache{T}" /> for the <see cref="Depot" />
        /// </summary>
        private IEntityCache<Depot> _depotCache;
        /// <summary>
        /// Gets or sets a <see cref="Depot" /> the the <see cref="Quantity">Quantities</see> should be associated to.
        /// </summary>
        private Depot _depot;
        /// <summary>
        /// Gets or sets a number of related <see cref="EquipmentType">EquipmentTypes</see> within a <see cref="Depot"/>
        /// to consider for evaluating <see cref="Pass">Passes</see> in the <see cref="ApexRegion" />
        /// </summary>
        private int _quantity;

        /// <summary>
        /// Constructs a new instance of the <see cref="PassAttributesDepotEquipmentTypeQuantitiesViewModel" />.
        /// </summary>
        /// <param name="customLogger">The <see cref="ICustomLogger"/> to associate with this <see cref="PassAttributesDepotEquipmentTypeQuantitiesViewModel" />.</param>
        /// <param name="equipmentTypeCache">The cache of <see cref="EquipmentType">EquipmentTypes</see> from which to choose</param>
        /// <param name="depotCache">The cache of <see cref="Depot">Depots</see> from which to choose</param>
        /// <param name="titleInfo">The <see cref="ITitleViewModel"/> to associate with this <see cref="PassAttributesDepotEquipmentTypeQuantitiesViewModel" />.</param>
        public PassAttributesDepotEquipmentTypeQuantitiesViewModel(ICustomLogger customLogger, IEntityCache<EquipmentType> equipmentTypeCache, IEntityCache<Depot> depotCache, ITitleViewModel titleInfo)
            : base(titleInfo)
        {
            TitleInfo.Title = ProjectResources.CreateResourcesTitle;
            // The caches must be assigned before SelectedDepot is set below, because that setter
            // rebuilds AvailableEquipmentTypes from _equipmentTypeCache.
            _equipmentTypeCache = equipmentTypeCache;
            _depotCache = depotCache;
            SaveCurrentItems = new DelegateCommandEx(SaveQuantities, CanSaveQuantities, customLogger, true);


            SelectedEquipmentTypes = new ObservableCollection<EquipmentType>();
            SelectedEquipmentTypes.CollectionChanged += SelectedEquipmentTypes_CollectionChanged;

            // Picks the region's default depot, otherwise the first cached one. Any exception
            // here, including First on an empty cache, leaves SelectedDepot null.
            try
            {
                if (SingleRegionContext.Current.Region.DefaultDepot != null)
                {
                    SelectedDepot = SingleRegionContext.Current.Region.DefaultDepot;
                }
                else
                {
                    SelectedDepot = _depotCache.Cache.First();
                }
            }
            catch (Exception)
            {
            }
        }

        #region Properties
        #region DepotLookupText

        private string _depotLookupText = string.Empty;
        /// <summary>
        /// Text typed into the depot lookup. Validate uses it to tell a typed name that matched no
        /// depot apart from an empty field.
        /// </summary>
        public string DepotLookupText
        {
            get { return _depotLookupText; }
            set
            {
                if (_depotLookupText != value)
                {
                    _depotLookupText = value;
                    OnPropertyChanged("DepotLookupText");
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets or sets a list of <see cref="EquipmentType">EquipmentTypes</see> to choose from.
        /// </summary>
        public ObservableCollection<EquipmentType> AvailableEquipmentTypes
        {
            // Created on first read when unset, so the getter never returns null.
            get
            {
                if (_availableEquipmentTypes == null)
                {
                    _availableEquipmentTypes = new ObservableCollection<EquipmentType>();
                }

                return _availableEquipmentTypes;
            }
            set
            {
                if (_availableEquipmentTypes != value)
                {
                    _availableEquipmentTypes = value;
                    OnPropertyChanged("AvailableEquipmentTypes");
                }
            }
        }
        /// <summary>
        /// Gets or sets a List of <see cref="EquipmentType" /> that will be assigned to the current <see cref="Depot" />
        /// </summary>
        public ObservableCollection<EquipmentType> SelectedEquipmentTypes { get; private set; }
        /// <summary>
        /// Gets or sets a list of <see cref="DepotEquipmentTypeQuantity">DepotEquipmentTypeQuantities</see>
        /// that are the pairs of <see cref="Depot">Depots</see> that constrain the range of <see cref="EquipmentType">EquipmentTypes</see>
        /// of resources that will be available through this <see cref="Pass"/>.
        /// </summary>
        public ObservableCollection<DepotEquipmentTypeQuantity> ExistingQuantities
        {
            get
            {
                if (_existingQuantities == null)
                {
                    _existingQuantities = new ObservableCollection<DepotEquipmentTypeQuantity>();
                }

                return _existingQuantities;
            }
            // A new list changes which types the selected depot already uses, so the available
            // list is rebuilt.
            set
            {
                if (_existingQuantities != value)
                {
                    _existingQuantities = value;
                    UpdateAvailableEquipmentTypesList();
                    OnPropertyChanged("ExistingQuantities");
                }
            }
        }
        /// <summary>
        /// Gets or sets a <see cref="Depot" /> the the <see cref="Quantity">Quantities</see> should be associated to.
        /// </summary>
        public Depot SelectedDepot
        {
            get
            {
                return _depot;
            }
            // Changing the depot rebuilds the available types, since each depot excludes the types
            // it already has a quantity for.
            set
            {
                if (_depot != value)
                {
                    _depot = value;
                    UpdateAvailableEquipmentTypesList();
                    OnPropertyChanged("SelectedDepot");
                }

                // This writes the field directly, so no DepotLookupText change is raised. A null
                // depot leaves the typed text in place.
                if (value != null)
                {
                    _depotLookupText = value.ToString();
                }

            }
        }
        /// <summary>
        /// Gets or sets a number of related <see cref="EquipmentType">EquipmentTypes</see> within a <see cref="Depot"/>
        /// to consider for evaluating <see cref="Pass">Passes</see> in the <see cref="ApexRegion" />
        /// </summary>
        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    OnPropertyChanged("Quantity");
                }
            }
        }
        /// <summary>
        /// Gets or sets a command to save the selection and close the dialog.
        /// </summary>
        public ICommand SaveCurrentItems { get; private set; }
        /// <summary>
        /// Raised to request that Quantities be created or saved.
        /// </summary>
        /// <remarks>
        /// This provides a mechanism that allows outside code to inject functionality
        /// into the view model and improves testability.
        /// </remarks>
        public event Action<DepotEquipmentTypeQuantity[]> RequestSaveQuantities;
        #endregion

        #region Method Overrides
        /// <summary>
        /// Checks run in order and the first failure is returned: typed text with no matching
        /// depot, the depot itself, at least one selected type, then the quantity.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult(true, null);

            if (SelectedDepot == null && !string.IsNullOrEmpty(DepotLookupText))
            {
                return new ValidationResult(false, string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.DepotTitle));
            }

            result = DepotEquipmentTypeQuantity.DepotValidator.Validate(SelectedDepot, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            if (SelectedEquipmentTypes.Count == 0)
            {
                return new ValidationResult(false, ProjectResources.SelectAnEquipmentTypeMessage);
            }

            result = DepotEquipmentTypeQuantity.QuantityValidator.Validate(Quantity, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }
            return new ValidationResult(true, null);

        }

        #endregion

        /// <summary>
        /// Updates the Available Equipment Types for the selected depot
        /// </summary>
        private void UpdateAvailableEquipmentTypesList()
        {
            // Starts from the full cache every time, then removes each type that already has a
            // quantity for the selected depot. Assigning a new collection raises
            // AvailableEquipmentTypes. A type missing from the cache gives null, and removing null
            // just returns false.
            AvailableEquipmentTypes = new ObservableCollection<EquipmentType>(_equipmentTypeCache.Cache);

            EquipmentType removeType = null;

            foreach (var item in ExistingQuantities)
            {
                if (SelectedDepot != null && item.DepotEntityKey == SelectedDepot.EntityKey)
                {
                    removeType = AvailableEquipmentTypes.FirstOrDefault(t => t.EntityKey == item.EquipmentTypeEntityKey);
                    AvailableEquipmentTypes.Remove(removeType);
                }
            }


        }
        /// <summary>
        /// Determines whether the <see cref="Depot"/> and <see cref="EquipmentType">EquipmentTypes</see>
        /// may be saved.
        /// </summary>
        /// <returns>True if the <see cref="Depot" /> and <see cref="EquipmentType">EquipmentTypes</see>
        /// may be saved; otherwise False.</returns>
        private bool CanSaveQuantities()
        {
            // Every query of the command's availability marks the dialog as having unsaved
            // changes.
            HasUnsavedChanges = true;
            return IsValid;
        }
        /// <summary>
        /// Saves the <see cref="Depot" /> and <see cref="EquipmentType">EquipmentTypes</see>.
        /// </summary>
        private void SaveQuantities()
        {
            // Creates one entry per selected type, all sharing the depot and quantity. For
            // example, three types with quantity 2 give three entries of 2.
            List<DepotEquipmentTypeQuantity> quantitiesToSave = new List<DepotEquipmentTypeQuantity>();
            foreach (var key in SelectedEquipmentTypes)
            {
                DepotEquipmentTypeQuantity equipmentTypeQuantity = new DepotEquipmentTypeQuantity();
                equipmentTypeQuantity.DepotEntityKey = SelectedDepot.EntityKey;
                equipmentTypeQuantity.EquipmentTypeEntityKey = key.EntityKey;
                equipmentTypeQuantity.Quantity = Quantity;
                quantitiesToSave.Add(equipmentTypeQuantity);
            }
            

            // The handler receives the new entries before they are added locally. With no handler,
            // they are still added to ExistingQuantities.
            if (RequestSaveQuantities != null)
            {
                RequestSaveQuantities(quantitiesToSave.ToArray());
            }
            

            foreach (var item in quantitiesToSave)
            {
                ExistingQuantities.Add(item);
            }

            // Saved types drop out of the available list, and the selection moves to the first
            // remaining type, if any. The Clear and the Add each reset Quantity to 1.
            UpdateAvailableEquipmentTypesList();

            SelectedEquipmentTypes.Clear();

            if (AvailableEquipmentTypes.Count > 0)
            {
                SelectedEquipmentTypes.Add(AvailableEquipmentTypes.First());
            }
        }

        /// <summary>
        /// Handles the collection changed event that may result in the <see cref="Quantity" /> returning to default value.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        private void SelectedEquipmentTypes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the selection, including the Clear and Add in SaveQuantities, resets
            // Quantity to 1.
            OnPropertyChanged("SelectedEquipmentTypes");
            Quantity = 1;
        }
    }
}
