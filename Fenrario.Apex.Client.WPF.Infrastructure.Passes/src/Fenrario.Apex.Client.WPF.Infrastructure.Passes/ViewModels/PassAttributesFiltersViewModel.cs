/*
 * Turns pass filter criteria entered in the view into a tree of filter expressions, and turns such
 * a tree back into criteria. Each editable property has a setter that rebuilds the part of the
 * tree it owns: quantity bounds, selector characters, zone, a boolean flag, hazmat and service
 * location categories. RootExpression then joins the parts under one And or Or node, depending on
 * IsAndExpression. Populate reads a saved tree by routing each top-level node on its Group tag or
 * its shape and setting the matching property, so those setters rebuild the parts.
 * PopulateServiceLocationCategoryChildViewModel should run after Populate, because it builds the
 * category picker from the keys that Populate collects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class PassAttributesFiltersViewModel: EditableViewModel
    {
        #region Private Members

        /// <summary>
        /// Descriptors passed to ExpressionsHelper when tooltips are built; the constructor appends
        /// one for the service location category path.
        /// </summary>
        private readonly EntityPropertyDescriptorList<PassFilterOrder> _orderPropertyDescriptorList;
        private readonly IEntityCache<ServiceLocationCategory> _serviceLocationCategoryCache;
        /// <summary>
        /// Category entity keys behind ServiceLocationCategoryExpression. Populate fills it from a
        /// saved tree and AssignedEntities_CollectionChanged refills it from the picker.
        /// </summary>
        private readonly List<long> _serviceLocationCategoryKeys = new List<long>();
        /// <summary>
        /// The Group tag constants mark top-level nodes, so Populate can tell which branch a node
        /// in a saved tree came from.
        /// </summary>
        private const string _uploadSelectorExpressionID = "UploadSelectorExpression";
        private const string _selectorExpressionID = "SelectorExpression";
        private const string _zoneExpressionID = "PrimaryTask.Location.Zone";
        /// <summary>
        /// Property path that every category equality compares against; Populate also matches on it
        /// to recover category keys.
        /// </summary>
        private const string _serviceLocationCategoryProperty = "PrimaryTask.Location@ServiceLocation.ServiceLocationCategory.EntityKey";

        private const string _hasHasmatExpressionID = "HazmatTypeFlags";

        /// <summary>
        /// These shared Or nodes are reused for the whole life of the instance; only their
        /// Expressions arrays are swapped when the matching property changes.
        /// </summary>
        private OrExpression _selectorsExpression = new OrExpression { Group = _selectorExpressionID };
        private OrExpression _uploadSelectorsExpression = new OrExpression { Group = _uploadSelectorExpressionID };
        private OrExpression _zoneExpression = new OrExpression { Group = _zoneExpressionID };
        private double? _deliverySize1Minimum;
        private double? _deliverySize2Minimum;
        private double? _deliverySize3Minimum;
        private double? _deliverySize1Maximum;
        private double? _deliverySize2Maximum;
        private double? _deliverySize3Maximum;
        private double? _pickupSize1Minimum;
        private double? _pickupSize2Minimum;
        private double? _pickupSize3Minimum;
        private double? _pickupSize1Maximum;
        private double? _pickupSize2Maximum;
        private double? _pickupSize3Maximum;
        private string _selectors;
        private string _uploadSelectors;
        private string _zone;
        private bool? _useForceBulkServiceTime;
        private bool _isAndExpression = true;
        private bool? _hasHazmat;

        #endregion

        #region Constructors

        public PassAttributesFiltersViewModel(IUnityContainer container, 
                                              EntityPropertyDescriptorList<PassFilterOrder> orderPropertyDescriptorList,
                                              IEntityChildrenViewModel<ServiceLocationCategory> serviceLocationCategoryChildrenViewModel, 
                                              IEntityCache<ServiceLocationCategory> serviceLocationCategoryCache)
        {
            // SupportsHazmat is set before anything else; it may query and register SystemInfo
            // through the service locator.
            SupportsHazmat = GetSupportsHazmat();

            _orderPropertyDescriptorList = orderPropertyDescriptorList;
            // Appends a descriptor for the category path, so tooltips built from RootExpression
            // can give category comparisons a title.
            _orderPropertyDescriptorList.Add(new EntityPropertyDescriptor("serviceLocation_service_location_category_entityKey",
                                                                          _serviceLocationCategoryProperty,
                                                                          typeof (Order))
                                                 {
                                                     ListViewDisplay = DisplayMode.Unavailable,
                                                     AllowMassEdit = false,
                                                     Type = typeof(ServiceLocationCategory),
                                                     Title = ProjectResources.ServiceLocationCategoryTitle
                                                 });
            QuantityExpressions = new List<CompositeExpressionBase>();
            BooleanExpressions = new List<ComparisonExpressionBase>();
            _serviceLocationCategoryCache = serviceLocationCategoryCache;

            ServiceLocationCategoryChildrenViewModel = serviceLocationCategoryChildrenViewModel;
            // Attaches the category picker view model as a child of this editable view model.
            AddChild(ServiceLocationCategoryChildrenViewModel);
            ClearAllExpressionsCommand = new DelegateCommandEx(ClearExpressions, true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new composite on each read, in the order quantities, selectors, categories,
        /// booleans, zone and hazmat. Empty parts are skipped. For example, a Size1 delivery
        /// minimum of 5 and selectors "AB" with IsAndExpression true give And[And[Size1 &gt;= 5],
        /// Or[Selector == 'A', Selector == 'B']].
        /// </summary>
        public CompositeExpressionBase RootExpression
        {
            get
            {
                var expresions = new List<SimpleExpressionBase>();
                if (QuantityExpressions.Count > 0)
                {
                    expresions.AddRange(QuantityExpressions);
                }

                if (SelectorExpressions.Count > 0)
                {
                    expresions.AddRange(SelectorExpressions);
                }

                if (ServiceLocationCategoryExpression != null)
                {
                    expresions.Add(ServiceLocationCategoryExpression);
                }

                if (BooleanExpressions.Count > 0)
                {
                    expresions.AddRange(BooleanExpressions);
                }

                if (ZoneExpression != null)
                {
                    expresions.Add(ZoneExpression);
                }

                if (HasHazmatExpression != null)
                {
                    expresions.Add(HasHazmatExpression);
                }

                CompositeExpressionBase rootExpression = null;
                
                if (IsAndExpression)
                {
                    rootExpression = new AndExpression();
                }
                else
                {
                    rootExpression = new OrExpression();
                }

                // Expressions is always set to an array, possibly empty, so readers such as
                // ContainsExpressions can test its length.
                rootExpression.Expressions = expresions.ToArray();
                return rootExpression;
            }
        }

        /// <summary>
        /// One AndExpression per quantity path, tagged with that path as Group, holding at most one
        /// lower and one upper bound; UpdateQuantity maintains it.
        /// </summary>
        public List<CompositeExpressionBase> QuantityExpressions { get; private set; }

        /// <summary>
        /// Top-level equality nodes for nullable boolean flags, at most one per property name;
        /// Populate routes them back through UpdateBooleanProperty.
        /// </summary>
        public List<ComparisonExpressionBase> BooleanExpressions { get; private set; }

        /// <summary>
        /// Builds an Or of one equality per stored key on each read, so keys 3 and 7 give Or[path
        /// == 3, path == 7]. With no keys it returns null and categories are left out of
        /// RootExpression.
        /// </summary>
        public OrExpression ServiceLocationCategoryExpression
        {
            get
            {
                if (_serviceLocationCategoryKeys.Count > 0)
                {
                    var expressions = new List<ComparisonExpressionBase>();

                    foreach (var categoryEntityKey in _serviceLocationCategoryKeys)
                    {
                        expressions.Add(new EqualToExpression { PropertyName = _serviceLocationCategoryProperty, Value = categoryEntityKey });
                    }

                    return new OrExpression { Expressions = expressions.ToArray() };
                }

                return null;
            }
        }

        /// <summary>
        /// Rewrites the children of the shared _zoneExpression on every read from the current
        /// _zone, comparing on the zone path. A null or whitespace zone gives null, so the zone is
        /// left out.
        /// </summary>
        public OrExpression ZoneExpression
        {
            get
            {
                if (_zoneExpression != null &&
                    !string.IsNullOrWhiteSpace(_zone))
                {
                    var expressions = new List<ComparisonExpressionBase>();

                    expressions.Add(new EqualToExpression { PropertyName = _zoneExpressionID, Value = _zone });

                    _zoneExpression.Expressions = expressions.ToArray();
                    return _zoneExpression;
                }

                return null;
            }
        }

        /// <summary>
        /// Adds a selector Or node only when it has at least one child, so clearing a selector
        /// string to empty removes it from RootExpression.
        /// </summary>
        public List<SimpleExpressionBase> SelectorExpressions
        {
            get
            {
                var selectorExpressions = new List<SimpleExpressionBase>();

                if (_selectorsExpression.Expressions != null &&
                    _selectorsExpression.Expressions.Length > 0)
                {
                    selectorExpressions.Add(_selectorsExpression);
                }

                if (_uploadSelectorsExpression.Expressions != null &&
                    _uploadSelectorsExpression.Expressions.Length > 0)
                {
                    selectorExpressions.Add(_uploadSelectorsExpression);
                }

                return selectorExpressions;
            }
        }

        /// <summary>
        /// Set only by UpdateHasHazmatExpression; it is null when HasHazmat is null.
        /// </summary>
        public CompositeExpressionBase HasHazmatExpression { get; private set; }

        /// <summary>
        /// True when RootExpression has at least one part; each call builds the whole tree anew.
        /// </summary>
        public bool ContainsExpressions
        {
            get
            {
                return RootExpression.Expressions != null &&
                       RootExpression.Expressions.Length > 0;
            }
        }

        public bool IsAndExpression
        {
            get
            {
                return _isAndExpression;
            }
            // Raises both notifications even when the value does not change, so the tooltip
            // refreshes whenever this setter is called.
            set
            {
                if (_isAndExpression != value)
                {
                    _isAndExpression = value;
                }

                OnPropertyChanged(nameof(IsAndExpression));
                OnPropertyChanged(nameof(ToolTipExpressions));
            }

        }

        public List<ExpressionInfo> ToolTipExpressions
        {
            get
            {
                // Wraps the root in a one-element list for the helper; the And/Or choice therefore
                // reaches the tooltip too.
                return ExpressionsHelper.BuildToolTipExpressions(new List<SimpleExpressionBase> { RootExpression }, _orderPropertyDescriptorList);
            }
        }
        public IEntityChildrenViewModel<ServiceLocationCategory> ServiceLocationCategoryChildrenViewModel { get; set; }

        public bool IsIncludeFilterViewModel { get; set; }

        /// <summary>
        /// The four caption properties insert the Include or Exclude label from _viewModelLabel
        /// into a resource format.
        /// </summary>
        public string MatchAnyTooltip { get { return string.Format(ProjectResources.MatchCriteriaFormat, _viewModelLabel, ProjectResources.AnyCaption); } }

        public string MatchAllTooltip { get { return string.Format(ProjectResources.MatchCriteriaFormat, _viewModelLabel, ProjectResources.AllCaption); } }

        public string ClearCriteriaCaption { get { return string.Format(ProjectResources.ClearAllCriteriaFormat, _viewModelLabel); } }

        public string ServiceLocationCategoryViewModelCaption
        {
            get { return string.Format(ProjectResources.ServiceLocationCategoryControlFormat, _viewModelLabel); }
        }

        #region QuantityFilters
        public ICommand ClearAllExpressionsCommand { get; set; }

        #region Delivery

        /// <summary>
        /// Each size property below follows the same pattern. A changed value updates the field,
        /// notifies, then adds, updates or removes the bound in QuantityExpressions. Minimums map
        /// to greater-or-equal nodes and maximums to less-or-equal nodes on the same quantity path.
        /// </summary>
        public double? DeliverySize1Minimum
        {
            get { return _deliverySize1Minimum; }
            set
            {
                if (_deliverySize1Minimum != value)
                {
                    _deliverySize1Minimum = value;
                    OnPropertyChanged(nameof(DeliverySize1Minimum));

                    UpdateQuantity<GreaterThanOrEqualToExpression>("PlannedDeliveryQuantities.Size1", value);
                }
            }
        }

        public double? DeliverySize2Minimum
        {
            get { return _deliverySize2Minimum; }
            set
            {
                if (_deliverySize2Minimum != value)
                {
                    _deliverySize2Minimum = value;
                    OnPropertyChanged(nameof(DeliverySize2Minimum));

                    UpdateQuantity<GreaterThanOrEqualToExpression>("PlannedDeliveryQuantities.Size2", value);
                }
            }
        }

        public double? DeliverySize3Minimum
        {
            get { return _deliverySize3Minimum; }
            set
            {
                if (_deliverySize3Minimum != value)
                {
                    _deliverySize3Minimum = value;
                    OnPropertyChanged(nameof(DeliverySize3Minimum));

                    UpdateQuantity<GreaterThanOrEqualToExpression>("PlannedDeliveryQuantities.Size3", value);
                }
            }
        }

        public double? DeliverySize1Maximum
        {
            get { return _deliverySize1Maximum; }
            set
            {
                if (_deliverySize1Maximum != value)
                {
                    _deliverySize1Maximum = value;
                    OnPropertyChanged(nameof(DeliverySize1Maximum));

                    UpdateQuantity<LessThanOrEqualToExpression>("PlannedDeliveryQuantities.Size1", value);
                }
            }
        }

        public double? DeliverySize2Maximum
        {
            get { return _deliverySize2Maximum; }
            set
            {
                if (_deliverySize2Maximum != value)
                {
                    _deliverySize2Maximum = value;
                    OnPropertyChanged(nameof(DeliverySize2Maximum));

                    UpdateQuantity<LessThanOrEqualToExpression>("PlannedDeliveryQuantities.Size2", value);
                }
            }
        }

        public double? DeliverySize3Maximum
        {
            get { return _deliverySize3Maximum; }
            set
            {
                if (_deliverySize3Maximum != value)
                {
                    _deliverySize3Maximum = value;
                    OnPropertyChanged(nameof(DeliverySize3Maximum));

                    UpdateQuantity<LessThanOrEqualToExpression>("PlannedDeliveryQuantities.Size3", value);
                }
            }
        }

        #endregion

        #region Pickup

        public double? PickupSize1Minimum
        {
            get { return _pickupSize1Minimum; }
            set
            {
                if (_pickupSize1Minimum != value)
                {
                    _pickupSize1Minimum = value;
                    OnPropertyChanged(nameof(PickupSize1Minimum));

                    UpdateQuantity<GreaterThanOrEqualToExpression>("PlannedPickupQuantities.Size1", value);
                }
            }
        }

        public double? PickupSize2Minimum
        {
            get { return _pickupSize2Minimum; }
            set
            {
                if (_pickupSize2Minimum != value)
                {
                    _pickupSize2Minimum = value;
                    OnPropertyChanged(nameof(PickupSize2Minimum));

                    UpdateQuantity<GreaterThanOrEqualToExpression>("PlannedPickupQuantities.Size2", value);
                }

            }
        }

        public double? PickupSize3Minimum
        {
            get { return _pickupSize3Minimum; }
            set
            {
                if (_pickupSize3Minimum != value)
                {
                    _pickupSize3Minimum = value;
                    OnPropertyChanged(nameof(PickupSize3Minimum));

                    UpdateQuantity<GreaterThanOrEqualToExpression>("PlannedPickupQuantities.Size3", value);
                }
            }
        }

        public double? PickupSize1Maximum
        {
            get { return _pickupSize1Maximum; }
            set
            {
                if (_pickupSize1Maximum != value)
                {
                    _pickupSize1Maximum = value;
                    OnPropertyChanged(nameof(PickupSize1Maximum));

                    UpdateQuantity<LessThanOrEqualToExpression>("PlannedPickupQuantities.Size1", value);
                }
            }
        }

        public double? PickupSize2Maximum
        {
            get { return _pickupSize2Maximum; }
            set
            {
                if (_pickupSize2Maximum != value)
                {
                    _pickupSize2Maximum = value;
                    OnPropertyChanged(nameof(PickupSize2Maximum));

                    UpdateQuantity<LessThanOrEqualToExpression>("PlannedPickupQuantities.Size2", value);
                }
            }
        }

        public double? PickupSize3Maximum
        {
            get { return _pickupSize3Maximum; }
            set
            {
                if (_pickupSize3Maximum != value)
                {
                    _pickupSize3Maximum = value;
                    OnPropertyChanged(nameof(PickupSize3Maximum));

                    UpdateQuantity<LessThanOrEqualToExpression>("PlannedPickupQuantities.Size3", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Every character of the string becomes its own selector equality, so "AB" means A or B.
        /// Assigning the same value again does nothing.
        /// </summary>
        public string Selectors
        {
            get
            {
                return _selectors;
            }
            set
            {
                if (_selectors != value)
                {
                    _selectors = value;
                    // The expression is rebuilt before the notification, so listeners see the new
                    // selector node. UpdateSelectors calls ToCharArray on the value, so a null
                    // string throws; ClearExpressions passes string.Empty.
                    UpdateSelectors(value, "Selector", _selectorsExpression);
                    OnPropertyChanged(nameof(Selectors));
                }
            }
        }

        public string UploadSelectors
        {
            get
            {
                return _uploadSelectors;
            }
            set
            {
                if (_uploadSelectors != value)
                {
                    _uploadSelectors = value;
                    UpdateSelectors(value, "UploadSelector", _uploadSelectorsExpression);
                    OnPropertyChanged(nameof(UploadSelectors));
                }
            }
        }

        public string Zone
        {
            get
            {
                return _zone;
            }
            set
            {
                if (_zone != value)
                {
                    _zone = value;
                    // Stores children under "Zone"; the ZoneExpression getter replaces them on its
                    // next read.
                    this.UpdateZoneExpression(value, "Zone");
                    OnPropertyChanged(nameof(Zone));
                }
            }
        }

        public bool? UseForceBulkServiceTime
        {
            get
            {
                return _useForceBulkServiceTime;
            }
            set
            {
                if (_useForceBulkServiceTime != value)
                {
                    _useForceBulkServiceTime = value;
                    OnPropertyChanged(nameof(UseForceBulkServiceTime));

                    // A null value removes the ForceBulkServiceTime equality; true or false
                    // replaces it or adds it.
                    UpdateBooleanExpression("ForceBulkServiceTime", value);
                }
            }

        }

        public bool? HasHazmat
        {
            get
            {
                return _hasHazmat;
            }
            set
            {
                if (_hasHazmat != value)
                {
                    _hasHazmat = value;
                    OnPropertyChanged(nameof(HasHazmat));

                    // The hazmat node is rebuilt after the notification; null clears it.
                    UpdateHasHazmatExpression(value);
                }
            }
        }

        public bool SupportsHazmat { get; set; }

        public string HasHazmatCaption
        {
            get
            {
                // A country other than USA shows the dangerous goods caption; a missing default
                // country falls back to the hazmat caption.
                var defaultCountry = SingleRegionContext.Current.BusinessUnit.DefaultCountry;

                if (defaultCountry != null &&
                    !defaultCountry.ISO3Abbr.Equals("USA"))
                {
                    return PassAttributesFilterView.HasDangerousGoodsCaption;
                }

                return PassAttributesFilterView.HasHazmatCaption;
            }
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads criteria from a saved tree by assigning properties, so each setter rebuilds its
        /// own part. Properties that the tree does not mention keep their current values. A null or
        /// empty root returns at once, leaving the category keys and IsAndExpression as they are.
        /// </summary>
        public void Populate(CompositeExpressionBase root)
        {
            if (root == null ||
                    root.Expressions == null ||
                    root.Expressions.Length == 0)
            {
                return;
            }

            // Only category keys are reset here, because they are collected by appending below
            // rather than through a setter.
            _serviceLocationCategoryKeys.Clear();

            foreach (var expression in root.Expressions)
            {
                if (expression.Group == _selectorExpressionID)
                {
                    var compositeExpression = expression as CompositeExpressionBase;

                    var selectors = string.Empty;

                    // Joins the selector characters back into a string, the reverse of
                    // UpdateSelectors: Or['A','B'] becomes "AB".
                    foreach (ComparisonExpressionBase comparisonExpressionBase in compositeExpression.Expressions)
                    {
                        selectors += comparisonExpressionBase.Value.ToString();
                    }

                    Selectors = selectors;
                }
                else if (expression.Group == _uploadSelectorExpressionID)
                {
                    var compositeExpression = expression as CompositeExpressionBase;

                    var uploadSelectors = string.Empty;

                    foreach (ComparisonExpressionBase comparisonExpressionBase in compositeExpression.Expressions)
                    {
                        uploadSelectors += comparisonExpressionBase.Value.ToString();
                    }

                    UploadSelectors = uploadSelectors;
                }
                else if (expression.Group == _zoneExpressionID)
                {
                    var compositeExpression = expression as CompositeExpressionBase;

                    if (compositeExpression.Expressions != null && compositeExpression.Expressions.Length > 0)
                    {
                        var comparisonExpression = compositeExpression.Expressions[0] as ComparisonExpressionBase;
                        // Only the first child carries the zone; a null value clears Zone.
                        Zone = comparisonExpression.Value != null
                                             ? comparisonExpression.Value.ToString()
                                             : null;
                    }
                }
                else if (expression.Group == _hasHasmatExpressionID)
                {
                    var compositeExpression = expression as CompositeExpressionBase;

                    // UpdateHasHazmatExpression builds an And for true and an Or for false, so the
                    // node type alone restores the flag.
                    HasHazmat = compositeExpression is AndExpression;
                }
                else if (expression is CompositeExpressionBase)
                {
                    foreach (ComparisonExpressionBase comparisonExpressionBase in (expression as CompositeExpressionBase).Expressions)
                    {
                        // Quantity paths are recognised by the substring "Quantities", as in
                        // "PlannedDeliveryQuantities.Size1".
                        if (comparisonExpressionBase.PropertyName.Contains("Quantities"))
                        {
                            UpdateQuantityProperty(comparisonExpressionBase);
                        }
                        else if (comparisonExpressionBase.PropertyName == _serviceLocationCategoryProperty)
                        {
                            // Unboxing cast: the stored value must be a boxed long, as written by
                            // ServiceLocationCategoryExpression.
                            _serviceLocationCategoryKeys.Add((long)comparisonExpressionBase.Value);
                        }
                    }
                }
                else if (expression is ComparisonExpressionBase)
                {
                    var comparisonExpression = expression as ComparisonExpressionBase;

                    // Only boolean-valued top-level comparisons are taken; any other comparison is
                    // ignored.
                    if (comparisonExpression.Value is bool)
                    {
                        UpdateBooleanProperty(comparisonExpression);
                    }
                }
            }

            // The root's node type restores the match-all or match-any choice, which also
            // refreshes the tooltip.
            if (root is AndExpression)
            {
                IsAndExpression = true;
            }
            else
            {
                IsAndExpression = false;
            }

        }

        /// <summary>
        /// Rebuilds the picker's assigned and unassigned lists from _serviceLocationCategoryKeys
        /// and the category cache.
        /// </summary>
        public void PopulateServiceLocationCategoryChildViewModel()
        {
            // The handler is detached first. It clears and refills _serviceLocationCategoryKeys on
            // every change, and that would wipe the keys during the clear below and alter the list
            // while the loop enumerates it.
            ServiceLocationCategoryChildrenViewModel.AssignedEntities.CollectionChanged -= AssignedEntities_CollectionChanged;
            ServiceLocationCategoryChildrenViewModel.UnassignedEntities.Clear();
            ServiceLocationCategoryChildrenViewModel.AssignedEntities.Clear();

            if (_serviceLocationCategoryKeys != null)
            {
                foreach (var key in _serviceLocationCategoryKeys)
                {
                    // A key with no matching entity is not shown in the picker, but it stays in
                    // _serviceLocationCategoryKeys until the assigned list next changes.
                    var entity = EntityLookupTool.LookupEntityByKey<ServiceLocationCategory>(key, false, false);

                    if (entity != null)
                    {
                        ServiceLocationCategoryChildrenViewModel.AssignedEntities.Add(entity);
                    }
                }
            }

            // Reattached only after the assigned list is rebuilt, so later user edits keep the
            // keys in step.
            ServiceLocationCategoryChildrenViewModel.AssignedEntities.CollectionChanged += AssignedEntities_CollectionChanged;

            // Every cached category that is not already assigned is offered as unassigned, so each
            // category appears in exactly one list.
            foreach (var category in _serviceLocationCategoryCache.Cache)
            {
                if (!ServiceLocationCategoryChildrenViewModel.AssignedEntities.Contains(category))
                {
                    ServiceLocationCategoryChildrenViewModel.UnassignedEntities.Add(category);
                }
            }
        }

        /// <summary>
        /// Checks the six minimum/maximum pairs in order, delivery before pickup and size 1 to 3,
        /// and returns the first failure. Only when all pairs pass does the base validation run.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = ValidateMinimumAndMaximum(DeliverySize1Minimum, DeliverySize1Maximum, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.Size1, true);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMinimumAndMaximum(DeliverySize2Minimum, DeliverySize2Maximum, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.Size2, true);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMinimumAndMaximum(DeliverySize3Minimum, DeliverySize3Maximum, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.Size3, true);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMinimumAndMaximum(PickupSize1Minimum, PickupSize1Maximum, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.Size1, false);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMinimumAndMaximum(PickupSize2Minimum, PickupSize2Maximum, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.Size2, false);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMinimumAndMaximum(PickupSize3Minimum, PickupSize3Maximum, Fenrario.Apex.Client.Common.Core.Tools.BusinessUnitAliasTool.Size3, false);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        /// <summary>
        /// Raises notifications for the two computed properties, for callers that change expression
        /// state outside this class's setters.
        /// </summary>
        public void UpdateTooltipExpressions()
        {
            OnPropertyChanged(nameof(ContainsExpressions), false, false);
            OnPropertyChanged(nameof(ToolTipExpressions), false, false);
        }

        #endregion

        #region Product Methods

        /// <summary>
        /// Chooses Include or Exclude from IsIncludeFilterViewModel; all four caption properties
        /// use this label.
        /// </summary>
        private string _viewModelLabel
        {
            get
            {
                return IsIncludeFilterViewModel
                           ? ProjectResources.IncludeCaption
                           : ProjectResources.ExcludeCaption;
            }
        }

        /// <summary>
        /// A pair is invalid only when both bounds are set and the minimum exceeds the maximum.
        /// Lifted nullable comparisons are false when either side is null, so a single bound always
        /// passes. For example, min 10 and max 5 give the minimum error with the size alias filled
        /// into the message.
        /// </summary>
        private ValidationResult ValidateMinimumAndMaximum(double? min, double? max, string sizeAlias, bool isDeliveryQuantity)
        {
            var error = string.Empty;

            if (min.HasValue &&
                min > max)
            {
                if (isDeliveryQuantity)
                {
                    error = ProjectResources.InvalidMinimumDeliveryQuantityError;
                }
                else
                {
                    error = ProjectResources.InvalidMinimumPickupQuantityError;
                }

                var message = string.Format(error, sizeAlias);

                return new ValidationResult(false, message);
            }

            if (max.HasValue &&
                max < min)
            {
                if (isDeliveryQuantity)
                {
                    error = ProjectResources.InvalidMaximumDeliveryQuantityError;
                }
                else
                {
                    error = ProjectResources.InvalidMaximumPickupQuantityError;
                }

                var message = string.Format(error, sizeAlias);

                return new ValidationResult(false, message);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Keeps QuantityExpressions in step with one bound. T selects the bound kind and property
        /// is both the compared path and the Group of its AndExpression. A value adds or updates
        /// the bound; null removes it.
        /// </summary>
        private void UpdateQuantity<T>(string property, double? value)
                where T : ComparisonExpressionBase
        {
            if (value != null)
            {
                // T is created through its parameterless constructor found by reflection; this
                // node is used only if no bound of kind T exists yet.
                var expression = typeof (T).GetConstructor(Type.EmptyTypes).Invoke(null) as ComparisonExpressionBase;
                expression.Value = value;
                expression.PropertyName = property;

                foreach (var quantityExpression in QuantityExpressions)
                {
                    if (quantityExpression.Group == property)
                    {
                        // An existing bound of the same kind and path has its value changed in
                        // place, so a group never holds two minimums.
                        foreach (ComparisonExpressionBase comparer in quantityExpression.Expressions)
                        {
                            if (comparer.PropertyName == property &&
                                comparer.GetType() == typeof(T))
                            {
                                comparer.Value = value;
                                return;
                            }
                        }

                        // The group already has the other bound, so this one is appended. For
                        // example, setting Size1 max 10 after min 5 gives And[>= 5, <= 10].
                        var expressions = new List<SimpleExpressionBase>(quantityExpression.Expressions);
                        expressions.Add(expression);
                        quantityExpression.Expressions = expressions.ToArray();
                        return;
                    }
                }

                // First bound for this path: starts a new group tagged with the path.
                QuantityExpressions.Add(new AndExpression { Group = property, Expressions = new SimpleExpressionBase[] { expression } });
            }
            else
            {
                // Iterates over a copy, because the group may be removed from QuantityExpressions
                // inside the loop.
                foreach (var quantityExpression in QuantityExpressions.ToArray())
                {
                    if (quantityExpression.Group == property)
                    {
                        foreach (ComparisonExpressionBase comparer in quantityExpression.Expressions.ToArray())
                        {
                            if (comparer.PropertyName == property &&
                                comparer.GetType() == typeof(T))
                            {
                                var expressions = new List<SimpleExpressionBase>(quantityExpression.Expressions);
                                expressions.Remove(comparer);
                                quantityExpression.Expressions = expressions.ToArray();
                            }
                        }

                        // A group left with no bounds is dropped, so clearing both Size1 bounds
                        // removes the Size1 node from RootExpression.
                        if (quantityExpression.Expressions.Length == 0)
                        {
                            QuantityExpressions.Remove(quantityExpression);
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps at most one equality per boolean property in BooleanExpressions. A value replaces
        /// the existing node at its index or appends one; null removes the node.
        /// </summary>
        private void UpdateBooleanExpression(string property, bool? value)
        {
            if (value.HasValue)
            {
                var expression = new EqualToExpression { PropertyName = property, Value = value };

                foreach (var comparisonExpressionBase in BooleanExpressions.ToArray())
                {
                    if (comparisonExpressionBase.PropertyName == property)
                    {
                        BooleanExpressions[BooleanExpressions.IndexOf(comparisonExpressionBase)] = expression;
                        break;
                    }
                }

                // After an in-place replacement the new node is already in the list, so this check
                // keeps it from being added twice.
                if (!BooleanExpressions.Contains(expression))
                {
                    BooleanExpressions.Add(expression);
                }

                return;
            }

            foreach (var comparisonExpressionBase in BooleanExpressions.ToArray())
            {
                if (comparisonExpressionBase.PropertyName == property)
                {
                    BooleanExpressions.Remove(comparisonExpressionBase);
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the children of the shared zone Or node: an empty array for a blank zone, otherwise
        /// one equality on the given property name.
        /// </summary>
        private void UpdateZoneExpression(string zoneIdentifier, string property)
        {
            if (string.IsNullOrWhiteSpace(zoneIdentifier))
            {
                _zoneExpression.Expressions = new List<ComparisonExpressionBase>().ToArray();
            }
            else
            {
                var expressions = new List<ComparisonExpressionBase>();
                var zone = new EqualToExpression { PropertyName = property, Value = zoneIdentifier };
                expressions.Add(zone);

                _zoneExpression.Expressions = expressions.ToArray();
            }
        }

        /// <summary>
        /// True means the flags are neither null nor None: And[Not(== null), Not(== None)]. False
        /// means they are null or None: Or[== null, == None]. The Group tag lets Populate find the
        /// node, and the node type encodes the value.
        /// </summary>
        private void UpdateHasHazmatExpression(bool? value)
        {
            if (value != null)
            {
                var expressions = new List<SimpleExpressionBase>();

                if (value.Value)
                {
                    HasHazmatExpression = new AndExpression();

                    expressions.Add(new NotExpression { Expression = new EqualToExpression { PropertyName = _hasHasmatExpressionID, Value = null } });

                    expressions.Add(new NotExpression { Expression = new EqualToExpression { PropertyName = _hasHasmatExpressionID, Value = NetworkHazmatTypeFlags.None } });
                }
                else
                {
                    HasHazmatExpression = new OrExpression();
                    expressions.Add(new EqualToExpression { PropertyName = _hasHasmatExpressionID, Value = null });
                    expressions.Add(new EqualToExpression { PropertyName = _hasHasmatExpressionID, Value = NetworkHazmatTypeFlags.None });
                }

                HasHazmatExpression.Expressions = expressions.ToArray();
                HasHazmatExpression.Group = _hasHasmatExpressionID;
                return;
            }

            HasHazmatExpression = null;
        }

        /// <summary>
        /// Replaces the Or node's children with one equality per character, in order; an empty
        /// string leaves it with no children.
        /// </summary>
        private void UpdateSelectors(string selectors, string property, OrExpression root)
        {
            var selectorArray = selectors.ToCharArray();
            var expressions = new List<ComparisonExpressionBase>();

            foreach (var selector in selectorArray)
            {
                expressions.Add(new EqualToExpression { PropertyName = property, Value = selector });
            }

            root.Expressions = expressions.ToArray();
        }

        /// <summary>
        /// Maps a saved bound back to its property by path and comparison kind. Assignment runs the
        /// setter, which rebuilds QuantityExpressions. A value that is not a double becomes null
        /// through the as cast, which clears that bound.
        /// </summary>
        private void UpdateQuantityProperty(ComparisonExpressionBase expression)
        {
            if (expression.PropertyName == "PlannedDeliveryQuantities.Size1")
            {
                if (expression is GreaterThanOrEqualToExpression)
                {
                    DeliverySize1Minimum = expression.Value as double?;
                }
                else if (expression is LessThanOrEqualToExpression)
                {
                    DeliverySize1Maximum = expression.Value as double?;
                }
            }
            else if (expression.PropertyName == "PlannedDeliveryQuantities.Size2")
            {
                if (expression is GreaterThanOrEqualToExpression)
                {
                    DeliverySize2Minimum = expression.Value as double?;
                }
                else if (expression is LessThanOrEqualToExpression)
                {
                    DeliverySize2Maximum = expression.Value as double?;
                }
            }
            else if (expression.PropertyName == "PlannedDeliveryQuantities.Size3")
            {
                if (expression is GreaterThanOrEqualToExpression)
                {
                    DeliverySize3Minimum = expression.Value as double?;
                }
                else if (expression is LessThanOrEqualToExpression)
                {
                    DeliverySize3Maximum = expression.Value as double?;
                }
            }

            if (expression.PropertyName == "PlannedPickupQuantities.Size1")
            {
                if (expression is GreaterThanOrEqualToExpression)
                {
                    PickupSize1Minimum = expression.Value as double?;
                    return;
                }

                if (expression is LessThanOrEqualToExpression)
                {
                    PickupSize1Maximum = expression.Value as double?;
                    return;
                }
            }

            if (expression.PropertyName == "PlannedPickupQuantities.Size2")
            {
                if (expression is GreaterThanOrEqualToExpression)
                {
                    PickupSize2Minimum = expression.Value as double?;
                    return;
                }

                if (expression is LessThanOrEqualToExpression)
                {
                    PickupSize2Maximum = expression.Value as double?;
                    return;
                }

            }

            if (expression.PropertyName == "PlannedPickupQuantities.Size3")
            {
                if (expression is GreaterThanOrEqualToExpression)
                {
                    PickupSize3Minimum = expression.Value as double?;
                    return;
                }

                if (expression is LessThanOrEqualToExpression)
                {
                    PickupSize3Maximum = expression.Value as double?;
                }
            }
        }

        /// <summary>
        /// Only ForceBulkServiceTime is recognised; other boolean comparisons are ignored. The
        /// value must be a boxed bool.
        /// </summary>
        private void UpdateBooleanProperty(ComparisonExpressionBase expression)
        {
            if (expression.PropertyName == "ForceBulkServiceTime")
            {
                UseForceBulkServiceTime = (bool) expression.Value;
            }
        }

        /// <summary>
        /// Resets every criterion through its setter, so each one removes its own expression.
        /// Selectors are set to empty strings because UpdateSelectors cannot take null.
        /// </summary>
        public void ClearExpressions()
        {
            DeliverySize1Maximum = null;
            DeliverySize2Maximum = null;
            DeliverySize3Maximum = null;
            DeliverySize1Minimum = null;
            DeliverySize2Minimum = null;
            DeliverySize3Minimum = null;
            PickupSize1Maximum = null;
            PickupSize2Maximum = null;
            PickupSize3Maximum = null;
            PickupSize1Minimum = null;
            PickupSize2Minimum = null;
            PickupSize3Minimum = null;
            Selectors = string.Empty;
            UploadSelectors = string.Empty;
            Zone = null;
            UseForceBulkServiceTime = null;
            // A snapshot of the assigned categories is passed, so the command works from a copy
            // while the picker's list changes; the collection handler then clears the keys.
            ServiceLocationCategoryChildrenViewModel.UnassignEntitiesCommand.Execute(ServiceLocationCategoryChildrenViewModel.AssignedEntities.ToList());
            HasHazmat = null;
        }

        /// <summary>
        /// Reads SystemInfo from the service locator. If it has no map info or a schema version of
        /// 0, it fetches fresh data from the data service and registers that instance as a
        /// singleton for the user session, so later lookups get it. Hazmat is supported when the
        /// schema version is at least 12.
        /// </summary>
        private bool GetSupportsHazmat()
        {
            var systemInfo = ServiceLocator.Current.GetInstance<SystemInfo>();

            if (systemInfo.MapInfo == null ||
                systemInfo.MapInfo.SchemaVersion == 0)
            {
                systemInfo = ServiceLocator.Current.GetInstance<ISystemInfoDataService>().RetrieveServerAndMapDataInfo();

                ServiceLocator.Current.GetInstance<IUnityContainer>().RegisterInstanceAsSingleton<SystemInfo>(systemInfo, new UserSessionLifetimeManager());
            }

            return systemInfo.MapInfo == null ? false : systemInfo.MapInfo.SchemaVersion >= 12;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the whole key list from the sender's current contents rather than from the
        /// event's delta, so adds, removes and resets are all handled alike. It then refreshes the
        /// tooltip and ContainsExpressions.
        /// </summary>
        private void AssignedEntities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var changedItems = sender as ObservableCollection<ServiceLocationCategory>;
            _serviceLocationCategoryKeys.Clear();

            foreach (var serviceLocationCategory in changedItems)
            {
                _serviceLocationCategoryKeys.Add(serviceLocationCategory.EntityKey);
            }

            OnPropertyChanged(nameof(ToolTipExpressions));
            OnPropertyChanged(nameof(ContainsExpressions));
        }
        #endregion
    }
}
