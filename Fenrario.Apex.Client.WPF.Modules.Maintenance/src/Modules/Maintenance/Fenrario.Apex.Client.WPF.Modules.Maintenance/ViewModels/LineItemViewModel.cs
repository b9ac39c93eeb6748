/*
 * Backs the edit form for one order line item: it loads a LineItem into bindable properties,
 * checks the user's edits and writes them back into a LineItem. Populate fills Identifier, order
 * type, Type and SKU according to whether the item is new, existing or cloned, then loads both
 * quantity child models. Assigning SKU updates the package, product and hazmat display texts and
 * the lookup text, while assigning Type refreshes the quantities caption. Validate is meant to run
 * before PrepareItem, which copies the SKU's fields into the item and so needs a non-null SKU.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;

using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public partial class LineItemViewModel : EntityViewModel<LineItem>
    {
        #region fields

        private string _identifier = String.Empty;
        private string _quantitiesCaption = String.Empty;
        private long _orderEntityKey;
        /// <summary>
        /// Starts as Delivery, so a later assignment of Delivery raises no Type change, yet the
        /// Type setter still sets the caption.
        /// </summary>
        private LineItemType _type = LineItemType.Delivery;

        private SKU _sku;
        private string _packageTypeText = String.Empty;
        private string _productTypeText = String.Empty;
        private string _hazmatClassText = String.Empty;
        private string _hazmatTooltip;
        /// <summary>
        /// Holds the text typed into the SKU autocomplete; it can be non-empty while SKU is null,
        /// which Validate relies on.
        /// </summary>
        private string _skuLookupText = String.Empty;
        private bool _belongsToSimpleOrder;
        /// <summary>
        /// Nullable so that only the first Populate call records the order type; later calls keep
        /// the stored value.
        /// </summary>
        private ClientOrderType? _clientOrderType;

        #endregion

        #region properties

        public LineItemViewModel(IUnityContainer container, ITitleViewModel titleInfo)
        {
            // Sets the shared title model's caption as a side effect of construction.
            titleInfo.Title = ProjectResources.LineItemsTitle;

            container.Resolve<SystemInfo>();

            SupportsHazmat = GetSupportsHazmat();

            PlannedQuantities = new QuantitiesViewModel();
            // The planned and actual quantities are two separate child view models, each
            // registered with AddChild.
            AddChild(PlannedQuantities);

            Quantities = new QuantitiesViewModel();
            AddChild(Quantities);
        }

        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if(_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        public long OrderEntityKey
        {
            get { return _orderEntityKey; }
            set 
            {
                if(_orderEntityKey != value)
                {
                    _orderEntityKey = value;
                    OnPropertyChanged("OrderEntityKey");
                }
            }
        }

        public String PackageTypeText
        {
            get { return _packageTypeText; }
            set
            {
                if(_packageTypeText != value)
                {
                    _packageTypeText = value;
                    OnPropertyChanged("PackageTypeText");
                }
            }
        }

        public String ProductTypeText
        {
            get { return _productTypeText; }
            set
            {
                if(_productTypeText != value)
                {
                    _productTypeText = value;
                    OnPropertyChanged("ProductTypeText");
                }
            }
        }

        public LineItemType Type
        {
            get { return _type; }
            set
            {
                if(_type != value)
                {
                    _type = value;
                    OnPropertyChanged("Type");
                }
                // Runs even when the value is unchanged, so every assignment refreshes
                // QuantitiesCaption, including the first assignment of Delivery.
                SetQuantitiesCaption(_type);
            }
        }

        public String QuantitiesCaption
        {
            get { return _quantitiesCaption; }
            set
            {
                if(_quantitiesCaption != value)
                {
                    _quantitiesCaption = value;
                    OnPropertyChanged("QuantitiesCaption");
                }
            }

        }

        /// <summary>
        /// Builds a comma-separated list of the short captions for each of the nine class bits that
        /// are set. For Class1|Class3 the loop yields "c1, c3, " and TrimEnd leaves "c1, c3".
        /// </summary>
        public String DisplayEnumString(NetworkHazmatTypeFlags flags)
        {
            var returnString = string.Empty;

            // None gets its own caption, so the result is never empty for that value.
            if(flags == NetworkHazmatTypeFlags.None) //None
            {
                returnString += LineItemEditView.HazmatNoneCaption;
            }
            else
            {
                if((flags & NetworkHazmatTypeFlags.Class1) != 0)
                {
                    returnString += LineItemEditView.HazmatClass1Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class2) != 0)
                {
                    returnString += LineItemEditView.HazmatClass2Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class3) != 0)
                {
                    returnString += LineItemEditView.HazmatClass3Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class4) != 0)
                {
                    returnString += LineItemEditView.HazmatClass4Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class5) != 0)
                {
                    returnString += LineItemEditView.HazmatClass5Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class6) != 0)
                {
                    returnString += LineItemEditView.HazmatClass6Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class7) != 0)
                {
                    returnString += LineItemEditView.HazmatClass7Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class8) != 0)
                {
                    returnString += LineItemEditView.HazmatClass8Caption + ", ";
                }
                if((flags & NetworkHazmatTypeFlags.Class9) != 0)
                {
                    returnString += LineItemEditView.HazmatClass9Caption + ", ";
                }
                
                // Trims only the trailing separator. A value that is not None but has none of the
                // nine class bits set ends up as an empty string.
                returnString = returnString.TrimEnd(',', ' ');
            }
            return returnString;
        }

        public String HazmatClassificationText
        {
            get
            {
                // Recomputed from the current SKU on every read, so the value stored by the setter
                // is not what bindings read back.
                if(SKU != null)
                {
                    return DisplayEnumString(SKU.HazmatTypeFlags);
                }
                return string.Empty;
            }
            set
            {
                if(_hazmatClassText != value)
                {
                    _hazmatClassText = value;
                    OnPropertyChanged("HazmatClassificationText");
                }
            }
        }
        /// <summary>
        /// Computed on each read from the current business unit's default country, and never
        /// announced through OnPropertyChanged.
        /// </summary>
        public string HazmatClassificationsCaption
        {
            get
            {
                var businessUnit = SingleRegionContext.Current.BusinessUnit;
                var country = businessUnit.DefaultCountry;

                // A missing country, or one whose three-letter ISO code is USA, gets the hazmat
                // caption. Any other country gets the dangerous-goods caption.
                if(country != null && !country.ISO3Abbr.Equals("USA"))
                {
                    return LineItemEditView.SKUDangerousGoodsClassificationsCaption;
                }
                return LineItemEditView.SKUHazmatClassificationsCaption;
            }

        }

        public string HazmatClassificationToolTip
        {
            get { return _hazmatTooltip; }
            set
            {
                if(_hazmatTooltip != value)
                {
                    _hazmatTooltip = value;
                    OnPropertyChanged("HazmatClassificationToolTip");
                }

            }
        }
        /// <summary>
        /// Returns one long caption per set class bit, one per line. It tests SKU.HazmatTypeFlags
        /// rather than the argument, so SKU must be non-null when this is called.
        /// </summary>
        public string SetToolTip(NetworkHazmatTypeFlags flags)
        {
            if(SKU.HazmatTypeFlags == NetworkHazmatTypeFlags.None)
            {
                // A null tooltip lets the binding show no tooltip at all for an SKU with no hazmat
                // flags.
                return null;
            }

            var returnString = string.Empty;

            if((flags & NetworkHazmatTypeFlags.Class1) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass1Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class2) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass2Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class3) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass3Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class4) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass4Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class5) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass5Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class6) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass6Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class7) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass7Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class8) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass8Caption + "\r\n";
            }
            if((flags & NetworkHazmatTypeFlags.Class9) != 0)
            {
                returnString += Common.Core.Resources.ProjectResources.NetworkHazmatTypeFlagsClass9Caption + "\r\n";
            }

            // Removes the final line break so the tooltip does not end in an empty line.
            returnString = returnString.TrimEnd('\r', '\n');
            return returnString;
        }
        public QuantitiesViewModel PlannedQuantities { get; private set; }
        public QuantitiesViewModel Quantities { get; private set; }

        public SKU SKU
        {
            get { return _sku; }
            set
            {
                // Derived texts are recomputed only when a different SKU instance is assigned.
                // Setting null clears them, and the tooltip becomes null.
                if(_sku != value)
                {
                    _sku = value;
                    PackageTypeText = (_sku == null) ? string.Empty : _sku.PackageType.ToString();
                    // ProductType may be null even when the SKU exists, and the two conditions
                    // guard against both cases.
                    ProductTypeText = (_sku == null) ? string.Empty : (_sku.ProductType == null) ? string.Empty : _sku.ProductType.ToString();

                    // The raw flags string is passed to the setter, but the getter formats from
                    // SKU, so bindings see the captioned text.
                    HazmatClassificationText = (_sku == null) ? string.Empty : _sku.HazmatTypeFlags.ToString();
                    HazmatClassificationToolTip = (_sku == null) ? null : SetToolTip(_sku.HazmatTypeFlags);

                    OnPropertyChanged("SKU");
                }

                // This runs for every non-null assignment, even the same SKU. It writes the field
                // directly, so no SKULookupText change notification is raised.
                if(value != null)
                {
                    _skuLookupText = value.ToString();
                }
            }
        }

        public String SKULookupText
        {
            get { return _skuLookupText; }
            set 
            {
                if(_skuLookupText != value)
                {
                    _skuLookupText = value;
                    OnPropertyChanged("SKULookupText");
                }
            }
        }

        public bool BelongsToSimpleOrder
        {
            get { return _belongsToSimpleOrder; }
            set 
            {
                if(_belongsToSimpleOrder != value)
                {
                    _belongsToSimpleOrder = value;
                    OnPropertyChanged("BelongsToSimpleOrder", false, false);
                }
            }
        }

        public bool SupportsHazmat { get; set; }

        #endregion

        #region helpers

        /// <summary>
        /// Decides whether a cloned line item keeps its SKU. The SKU and package type must both be
        /// present and neither may be marked deleted.
        /// </summary>
        private bool CanCloneSKU(LineItem lineItem)
        {
            if(lineItem.SKU == null || lineItem.PackageType == null)
            {
                return false;
            }
            if(lineItem.SKUIsDeleted || lineItem.PackageType.IsDeleted)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Any LineItemType value other than these three leaves the previous caption in place.
        /// </summary>
        private void SetQuantitiesCaption(LineItemType type)
        {
            switch(type)
            {
                case LineItemType.Delivery:
                    QuantitiesCaption = ProjectResources.DeliveryCaption;
                    break;
                case LineItemType.Pickup:
                    QuantitiesCaption = ProjectResources.PickupCaption;
                    break;
                case LineItemType.Transfer:
                    QuantitiesCaption = ProjectResources.TransferCaption;
                    break;
            }
        }

        #endregion

        #region EntityViewModel

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: identifier, then
        /// unmatched lookup text, then the SKU validator, then base validation.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = LineItem.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }

            // The SKU property will be null if the user selects an invalid SKU with autocomplete, so we need to check the lookup text property. 
            if(SKU == null && !String.IsNullOrEmpty(SKULookupText))
            {
                // Reports an invalid SKU value, formatted with the SKU title, instead of letting
                // the SKU validator treat the field as empty.
                return new ValidationResult(false, String.Format(Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Infrastructure.Core.Resources.ProjectResources.SKUTitle));
            }

            result = LineItem.SKUValidator.Validate(SKU, CultureInfo.CurrentUICulture);
            if(!result.IsValid)
            {
                return result;
            }
            return base.Validate();
        }

        /// <summary>
        /// Loads an item into the form. New items get a default type and no SKU. Clones keep the
        /// SKU only if CanCloneSKU allows it. All other cases rebuild an SKU from the item's stored
        /// SKU fields.
        /// </summary>
        public override void Populate(LineItem item, EntityEditState state, Collection<LineItem> existingEntities)
        {
            if(state == EntityEditState.Existing)
            {
                // Custom properties are loaded only for existing items, and before base population
                // so that base.Populate sees them.
                item.PopulateCustomProperties();
            }

            // The base receives null rather than the supplied collection of existing entities.
            base.Populate(item, state, null);

            // Identifier is copied only for existing items. New and cloned items start with an
            // empty identifier, with null mapped to empty.
            Identifier = (state == EntityEditState.Existing) ? item.Identifier ?? string.Empty : string.Empty;

            if(!_clientOrderType.HasValue)
            {
                _clientOrderType = item.ClientOrderType;
            }

            // Uses the stored order type, which may come from an earlier Populate call rather than
            // from this item.
            BelongsToSimpleOrder = ((ClientOrderType)_clientOrderType == ClientOrderType.Simple);

            if(state == EntityEditState.New)
            {
                // Transfer orders force Transfer lines. Other new lines take the business unit's
                // default line item type.
                Type = (item.ClientOrderType == ClientOrderType.Transfer) ? LineItemType.Transfer : SingleRegionContext.Current.BusinessUnit.Defaults.LineItemType;
                SKU = null;
            }
            else if(state == EntityEditState.Cloned && !CanCloneSKU(item))
            {
                SKU = null;
            }
            else
            {
                // Rebuilt from the line item's copied SKU columns rather than fetched, so only
                // these six fields are populated. A clone that passes CanCloneSKU also takes this
                // branch and keeps its Type.
                SKU = new SKU()
                {
                    EntityKey = item.SKUEntityKey,
                    Description = item.SKUDescription,
                    Identifier = item.SKUIdentifier,
                    PackageType = item.PackageType,
                    ProductType = item.ProductType,
                    HazmatTypeFlags = item.HazmatTypeFlags
                };
                Type = item.Type;
            }

            PlannedQuantities.Populate(item.PlannedQuantities, false);
            Quantities.Populate(item.Quantities, false);

            // Cleared last, after all property assignments, so the freshly loaded form counts as
            // unedited.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies the form back into the item. SKU is dereferenced without a check, so this relies
        /// on an SKU having been chosen.
        /// </summary>
        public override void PrepareItem(ref LineItem item)
        {
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.SKUEntityKey = SKU.EntityKey;
            item.SKUDescription = SKU.Description;
            item.SKUIdentifier = SKU.Identifier;
            item.PackageType = SKU.PackageType;
            item.ProductType = SKU.ProductType;
            item.HazmatTypeFlags = SKU.HazmatTypeFlags;
            item.Type = Type;

            // The order type is written back only when one was captured by Populate.
            if (_clientOrderType != null)
            {
            item.ClientOrderType = (ClientOrderType)_clientOrderType;
            }

            // A fresh Quantities object is filled from the actual-quantities child and replaces
            // the item's Quantities. PlannedQuantities is not written back here.
            Quantities quantities = new Quantities();
            Quantities.PrepareItem(ref quantities);
            item.Quantities = quantities;

            HasUnsavedChanges = false;
        }

        #endregion
    }
}
