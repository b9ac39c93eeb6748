using System;
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.EntityDescriptors
{
    /// <summary>
    /// BasePropertyDescriptor adds specific decorations on top of the PropertyDescriptor.
    /// It could be used to edit unbound properties of data rows and provides more control
    /// over its behavior that specific entity property.
    /// </summary>
    public abstract class BasePropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Read by both QueryField and ServerQualifiedName. It is ignored while QueryClient is true
        /// or while it is empty.
        /// </summary>
        protected string _queryField;

        /// <summary>
        /// Initializes an instance of BasePropertyDescriptor
        /// </summary>
        /// <param name="identifier">uniquely identifies the entity type the property belongs to</param>
        /// <param name="name">property name</param>
        /// <param name="componentType">The component (entity) type that this property descriptor is bound to</param>
        public BasePropertyDescriptor(string identifier, string name, Type componentType)
            : base(name, null)
        {
            Identifier = identifier;
            _componentType = componentType;
            // Because the summary format starts as "{0}", SummaryFormatExpression falls back to
            // FormatExpression only after this is set to null or empty.
            _summaryFormatExpression = "{0}";
            AllowSorting = true;
            ListViewDisplay = DisplayMode.ShownByDefault;
            ListColumnSortOrder = SortingDetail.OrderType.Ascending;
            ListColumnSortIndex = -1;
            // With QueryClient false, QueryField and ServerQualifiedName use _queryField whenever
            // it is set.
            QueryClient = false;
        }

        /// <summary>
        /// Uniquely identifies the containing model.
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// Defines the column in the grid will be sorted initially
        /// </summary>
        public bool DefaultSort { get; set; }

        /// <summary>
        /// Enables the autoFilter row for the grid that would implement automatic filtering
        /// based on that column.
        /// </summary>
        public bool AllowAutoFilter { get; set; }

        /// <summary>
        /// Specifies whether the end users can create filters for the column using the Column Chooser Drop Down. 
        /// </summary>
        public bool AllowColumnFilter { get; set; }

        /// <summary>
        /// Gets or sets whether the user can sort this field.
        /// </summary>
        public bool AllowSorting { get; set; }

        /// <summary>
        /// Gets or sets the user interface display (UI) caption of the property.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the type of this property.
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// Determines whether the total summary row of the field should be shown in the grid.
        /// </summary>
        public bool ShowTotalSummary { get; set; }

        /// <summary>
        /// Gets or sets the format string used when formatting the values in the cell.
        /// </summary>
        public string FormatExpression { get; set; }

        /// <summary>
        /// Gets the type of the column.
        /// </summary>
        public Type ColumnDataType
        {
            get
            {
                // An explicitly set bound type overrides Type. Setting it back to null makes Type
                // the column type again.
                if (_boundType != null)
                    return _boundType;
                return Type;
            }
            set { _boundType = value; }
        }

        /// <summary>
        /// Gets or sets the display mode for the list (grid) view
        /// </summary>
        public DisplayMode ListViewDisplay { get; set; }

        /// <summary>
        /// Gets or sets whether this field can be queried against
        /// </summary>
        public bool IsQueryable { get; set; }

        private Type _componentType;
        private Type _boundType;
        private string _summaryPropertyName;
        private string _summaryFormatExpression;
        private string _sortField;

        /// <summary>
        /// Named sorting field that can be passed when sorting occurs on a user-calculated column.
        /// </summary>
        public string SortField
        {
            get
            {
                // Null when sorting is disallowed. Otherwise this is the explicit sort field, or
                // the property Name when none is set.
                return AllowSorting ? (string.IsNullOrEmpty(_sortField) ? Name : _sortField) : null;
            }
            protected set { _sortField = value; }
        }

        /// <summary>
        /// Named Query field that will be passed when querying or filter is applied
        /// </summary>
        public string QueryField
        {
            get
            {
                // Null when the property is not queryable. Otherwise _queryField is used only if
                // it is set and QueryClient is false. A client-side query always uses Name.
                return IsQueryable ? (!string.IsNullOrEmpty(_queryField) && !QueryClient ? _queryField : Name) : null;
            }
            set
            {
                _queryField = value;
            }
        }

        /// <summary>
        /// When true, the query ran will do so without making any call to the server allowing the user to know more data is on the server.
        /// </summary>
        public bool QueryClient { get; set; }

        /// <summary>
        /// Gets or sets the validation rule to follow.
        /// </summary>
        public BaseValidationRule ValidationRule { get; set; }

        /// <summary>
        /// Determines whether this property is a key for its domain entity.
        /// </summary>
        public bool IsKey { get; set; }

        /// <summary>
        /// Determines whether this property is editable.
        /// </summary>
        public bool AllowEditing { get; set; }

        /// <summary>
        /// Gets or sets the format string used when formatting the summary values in the cell.
        /// </summary>
        public string SummaryFormatExpression
        {
            // An empty override falls back to FormatExpression.
            get { return string.IsNullOrEmpty(_summaryFormatExpression) ? FormatExpression : _summaryFormatExpression; }
            set { _summaryFormatExpression = value; }
        }

        /// <summary>
        ///  Gets or sets a field that will be used to sum up the column. Typically used when the field being shown in the column is text
        ///  but there is still a need to sum up something.
        /// </summary>
        public string SummaryPropertyName
        {
            // Falls back to the property's own Name, so the column sums itself unless another
            // property is named.
            get { return string.IsNullOrEmpty(_summaryPropertyName) ? Name : _summaryPropertyName; }
            set { _summaryPropertyName = value; }
        }

        /// <summary>
        /// Sort priority of the column in the list view when sort is applied
        /// </summary>
        public int ListColumnSortIndex { get; set; }

        /// <summary>
        /// Sort order of the column in the list view
        /// </summary>
        public SortingDetail.OrderType ListColumnSortOrder { get; set; }

        /// <summary>
        /// Specifies whether the sort will occur as a string or number.
        /// Does a Text-Aware filtering numerically
        /// </summary>
        public bool ConsiderForNumericSort { get; set; }

        /// <summary>
        /// Indicates what field should be used when fields are marked for mass edit
        /// </summary>
        public string MassEditField { get; set; }

        /// <summary>
        /// Gets the name used server side to reference this field. Used for brining dates into the client's current time zone.
        /// </summary>
        public string ServerQualifiedName
        {
            // Makes the same choice as QueryField but without the IsQueryable check, so it returns
            // a name even for fields that cannot be queried.
            get { return string.IsNullOrEmpty(_queryField) || QueryClient ? this.Name : _queryField; }
        }

        /// <summary>
        /// When overridden in a derived class, gets the type of the component this property is bound to.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Type"/> that represents the type of component this property is bound to.When the <see cref="M:System.ComponentModel.PropertyDescriptor.GetValue(System.Object)"/> or <see cref="M:System.ComponentModel.PropertyDescriptor.SetValue(System.Object,System.Object)"/> methods are invoked, the object specified might be an instance of this type.
        ///</returns>
        public override Type ComponentType
        {
            get { return _componentType; }
        }

        /// <summary> 
        /// When overridden in a derived class, gets the type of the property.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Type"/> that represents the type of the property.
        ///</returns>
        public override Type PropertyType
        {
            // Reports Type, not ColumnDataType, so a bound type set through ColumnDataType does
            // not change the PropertyType.
            get { return Type; }
        }

        /// <summary>
        /// Returns the title of the property.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
