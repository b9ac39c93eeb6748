/*
 * Serves as the general column descriptor for entity list grids: it holds the display, filtering,
 * sorting, query, feature and module settings of one property, and reads or writes that property
 * on a component by name through reflection. Subclasses specialise it and override CopyWithPrefix;
 * each copy path builds a fresh descriptor with a constructor and then runs the protected member
 * copy, which prefixes the field paths so a descriptor can be reused for a nested object. Values
 * cannot be reset and are never reported as needing serialisation.
 */
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using DevExpress.XtraGrid;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EntityPropertyDescriptor : BasePropertyDescriptor
    {
        /// <summary>
        /// The defaults make a column visible in lists and plots, queryable, filterable, sortable
        /// and mass-editable, with text-wrapping headers and no summary.
        /// </summary>
        public EntityPropertyDescriptor(string identifier, string name, Type componentType)
            : base(identifier, name, componentType)
        {
            AllowAutoFilter = true;
            AllowColumnFilter = true;
            AllowSorting = true;
            AllowMassEdit = true;
            ListViewDisplay = DisplayMode.Visible;
            PlotInfoDisplay = DisplayMode.Visible;
            IsQueryable = true;
            DisplayDataTemplateType = null;
            ColumnHeaderTemplateType = typeof(ITextWrappingColumnHeaderRenderer);
            ColumnGroupingIndex = -1;
            FormatExpression = null;
            SummaryType = SummaryItemType.None;
            SortMode = ColumnSortMode.Default;
        }

        /// <summary>
        /// Derives the identifier from the name: "Order.Date" becomes "order_date".
        /// </summary>
        public EntityPropertyDescriptor(string name, Type propertyType, Type componentType) : this(name.ToLower().Replace(".", "_"), name, componentType)
        {
            Type = propertyType;
        }

        /// <summary>
        /// Keeps the given name as it is and copies every member unprefixed; this implementation
        /// returns a plain EntityPropertyDescriptor even when called on a subclass.
        /// </summary>
        public virtual EntityPropertyDescriptor Copy(string name, string queryField = null)
        {
            var copy = new EntityPropertyDescriptor(Identifier, name, ComponentType);
            CopyWithPrefix(copy, "");

            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }

        /// <summary>
        /// Prefixes the name and the field paths, and a non-null queryField then replaces the
        /// prefixed query field. With prefix "Order." and QueryField "CustomerEntityKey", the
        /// copy's name is "Order." plus Name and its query field is "Order.CustomerEntityKey".
        /// </summary>
        public virtual EntityPropertyDescriptor CopyWithPrefix(string prefix, string queryField = null)
        {
            var copy = new EntityPropertyDescriptor(Identifier, prefix + Name, ComponentType);
            CopyWithPrefix(copy, prefix);

            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }

        public bool AllowGrouping { get; set; }
        public Type DisplayDataTemplateType { get; set; }
        public Type ColumnHeaderTemplateType { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public DisplayMode PlotInfoDisplay { get; set; }
        public FixedStyle ListViewLockMode { get; set; }
        public int ColumnGroupingIndex { get; set; }
        public double Width { get; set; }
        public bool IsUnbound { get; set; }
        public bool AllowMassEdit { get; set; }
        public SummaryItemType SummaryType { get; set; }

        public PurchasableFeaturesEx? PurchasableFeature { get; set; }
        public PurchasableModules? PurchasableModule { get; set; }
        /// <summary>
        /// Some properties need to be hidden on installs with a certain system option set. This flag is used for this.
        /// You can set this property wherever you want, it will overrule all the other options and prevent the property from being visible on the list.
        /// </summary>
        public bool ForceHidden { get; set; }

        /// <summary>
        /// A new reflection accessor is created for Name on every call; a null component yields
        /// null instead of an exception.
        /// </summary>
        public override object GetValue(object component)
        {
            if (component != null)
            {
                ReflectionPropertyAccessor accessor = new ReflectionPropertyAccessor(component, Name);
                return accessor.GetValue(component);
            }

            return null;
        }

        public override void SetValue(object component, object value)
        {
            if (component != null)
            {
                // A null component is silently ignored.
                new ReflectionPropertyAccessor(component, Name).SetValue(component, value);
            }
        }

        /// <summary>
        /// Always reports the value as writable; resetting is unsupported, and nothing is flagged
        /// for serialisation.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return false; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Copies the members shared by all descriptors onto a freshly built one; subclasses copy
        /// their own members first and then call this. SortField and QueryField stay null when null
        /// and otherwise get the prefix in front, while SummaryPropertyName is prefixed even when
        /// null, so a null name becomes the bare prefix, or an empty string when Copy passes no
        /// prefix.
        /// </summary>
        protected void CopyWithPrefix(EntityPropertyDescriptor other, string prefix)
        {
            other.AllowAutoFilter = AllowAutoFilter;
            other.AllowColumnFilter = AllowColumnFilter;
            other.AllowEditing = AllowEditing;
            other.AllowGrouping = AllowGrouping;
            other.AllowSorting = AllowSorting;
            other.AllowMassEdit = AllowMassEdit;
            other.ColumnDataType = ColumnDataType;
            other.ListViewDisplay = ListViewDisplay;
            other.PlotInfoDisplay = PlotInfoDisplay;
            other.IsQueryable = IsQueryable;
            other.DisplayDataTemplateType = DisplayDataTemplateType;
            other.ColumnHeaderTemplateType = ColumnHeaderTemplateType;
            other.ListColumnSortIndex = ListColumnSortIndex;
            other.ListColumnSortOrder = ListColumnSortOrder;
            other.ColumnGroupingIndex = ColumnGroupingIndex;
            other.FormatExpression = FormatExpression;
            other.SummaryType = SummaryType;
            other.Title = Title;
            other.SortField = SortField == null ? SortField : prefix + SortField;
            other.SortMode = SortMode;
            other.SummaryFormatExpression = SummaryFormatExpression;
            other.SummaryPropertyName = prefix + SummaryPropertyName;
            other.Type = Type;
            other.UnboundType = UnboundType;
            other.Width = Width;
            other.IsUnbound = IsUnbound;
            other.ListViewLockMode = ListViewLockMode;
            other.QueryField = QueryField == null ? QueryField : prefix + QueryField;
            other.ValidationRule = ValidationRule;
            other.ConsiderForNumericSort = ConsiderForNumericSort;
            other.PurchasableFeature = PurchasableFeature;
            other.PurchasableModule = PurchasableModule;
        }
    }
}
