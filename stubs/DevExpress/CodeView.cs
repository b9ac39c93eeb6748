// Stands in for DevExpress (DevExpress.Xpf.CodeView): the extension that adds a sequence of items to a collection.
using System.Collections.Generic;

namespace DevExpress.Xpf.CodeView
{
	public static class CollectionExtensions
	{
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			DevExpress.Xpf.Core.Native.CollectionExtensions.AddRange(collection, items);
		}
	}
}
