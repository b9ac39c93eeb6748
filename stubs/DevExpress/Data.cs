// Stands in for DevExpress (DevExpress.Data, DevExpress.XtraGrid, DevExpress.Utils): the enums, serialization
// attributes and helpers that the project uses.
using System;

namespace DevExpress.Data
{
	public enum SummaryItemType
	{
		Sum,
		Min,
		Max,
		Count,
		Average,
		Custom,
		None
	}

	public enum UnboundColumnType
	{
		Bound,
		Integer,
		Decimal,
		DateTime,
		String,
		Boolean,
		Object
	}

	public enum ColumnSortOrder
	{
		None,
		Ascending,
		Descending
	}

	public enum CustomSummaryProcess
	{
		Start,
		Calculate,
		Finalize
	}
}

namespace DevExpress.XtraGrid
{
	public enum ColumnSortMode
	{
		Default,
		Value,
		DisplayText,
		Custom
	}
}

namespace DevExpress.Utils
{
	public enum DefaultBoolean
	{
		True,
		False,
		Default
	}
}

namespace DevExpress.Utils.Serializing
{
	public enum XtraSerializationVisibility
	{
		Hidden,
		Visible,
		Content,
		Collection
	}

	/// <summary>Marks a property that a layout is saved with.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraSerializablePropertyAttribute : Attribute
	{
		public XtraSerializablePropertyAttribute()
		{
			Visibility = XtraSerializationVisibility.Visible;
		}

		public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility)
		{
			Visibility = visibility;
		}

		public XtraSerializationVisibility Visibility { get; private set; }
	}
}

namespace DevExpress.Utils.Serializing.Helpers
{
	public class XtraPropertyInfo
	{
		public XtraPropertyInfo(string name, Type propertyType, object value)
		{
			Name = name;
			PropertyType = propertyType;
			Value = value;
		}

		public string Name { get; private set; }

		public Type PropertyType { get; private set; }

		public object Value { get; private set; }
	}
}
