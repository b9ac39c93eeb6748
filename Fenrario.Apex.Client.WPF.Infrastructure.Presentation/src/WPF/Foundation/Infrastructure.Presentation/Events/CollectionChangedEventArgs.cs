/*
 * Holds the kind of change and the list of affected items for a collection-change notification.
 */
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
    public class CollectionChangedEventArgs<T> : System.EventArgs
    {
        public CollectionChangedEventArgs(CollectionChangedType changeType, List<T> items)
        {
            ChangeType = changeType;
            Items = items;
        }

        public CollectionChangedType ChangeType { get; set; }
        public List<T> Items { get; set; }
    }

}
