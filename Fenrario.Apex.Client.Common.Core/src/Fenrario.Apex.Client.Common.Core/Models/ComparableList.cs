using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A listing of things that do it comparing against another comparable list
    /// </summary>
    /// <typeparam name="T">What type is being resolved</typeparam>
    [Serializable]
    public class ComparableList<T> : IEnumerable<T>, IComparable where T : class 
    {
        /// <summary>
        /// Collection of comparable items in this list
        /// This has been exposed to avoid extraneous operations.
        /// based on the existing JSON
        /// </summary>
        public List<T> Items { get; set; }

        /// <summary>
        /// Compare criteria which defaults to a straight object if it is not IComparable
        /// </summary>
        /// <param name="thisItem">This object</param>
        /// <param name="otherItem">The other object</param>
        /// <returns>-1 if thisItem &lt; otherItem, 0 if equal, 1 otherwise</returns>
        protected virtual int Compare(T thisItem, T otherItem) 
        {
            // Check the easy ways out first.
            if (thisItem == null && otherItem == null) return 0;
            // Nulls sort before any non-null item, so two nulls are equal and a null is less than
            // anything else.
            if (thisItem == null) return -1;
            if (otherItem == null) return 1;

            // The check is on T, not on the runtime objects; when T does not implement
            // IComparable, items fall back to ToString even if their actual type is comparable.
            if (typeof(IComparable).IsAssignableFrom(typeof(T))) 
            {                
                var thisComparable = thisItem as IComparable;
                var otherComparable = otherItem as IComparable;
                return thisComparable.CompareTo(otherComparable);
            }
            // Ordinal comparison is case-sensitive and culture-independent, e.g. "B" sorts before
            // "a".
            return string.CompareOrdinal(thisItem.ToString(), otherItem.ToString());
        }

        /// <summary>
        /// To String getter
        /// </summary>
        /// <returns>The String Representation</returns>
        public override string ToString() 
        {
            // Items must be set before ToString, CompareTo or enumeration is used.
            if (Items.Count == 0) return string.Empty;
            if (Items.Count == 1) return Items.First() == null ? string.Empty : Items.First().ToString();

            // Actually do the concat
            var nonNullElements = Items.Where(val => val != null);
            // Null entries are skipped before the remaining elements are joined with a comma
            // separator.
            return nonNullElements.ToString(",");
        }

        /// <summary>
        /// Conveniend Explicit cast for string into a comparable list
        /// </summary>
        /// <param name="list">Self</param>
        /// <returns>The String Representation</returns>
        public static explicit operator string(ComparableList<T> list) 
        {
            return list.ToString();
        }

        /// <summary>
        /// Do the actual compare operation
        /// </summary>
        /// <param name="obj">The object to be compared</param>
        /// <returns>If they are equal, references, etc.</returns>
        public int CompareTo(object obj) 
        {
            var other = obj as ComparableList<T>;
            if (other != null) 
            {
                // Lists compare item by item; if every shared position is equal, the shorter list
                // is less, e.g. [a] before [a, b], and equal lengths give 0.
                var retVal = Items.Count < other.Items.Count ? -1 : 0;
                for (var i = 0; i < Items.Count; i++) 
                {

                    // Every shared item matched and this list is longer, so it sorts after the
                    // other.
                    if ((other.Items.Count - 1) < i) 
                    {
                        retVal = 1;
                        break; // shortcut!
                    }
                    var thisItem = Items[i];
                    var otherItem = other.Items[i];
                    var compareResult = Compare(thisItem, otherItem);
                    if (compareResult == 0) continue; // keep going, they're equal
                    retVal = compareResult; // not equal break out
                    break;
                }

                return retVal;
            }
            
            // Null or a list of another element type throws instead of returning an order.
            throw new ArgumentException("Object is not a ComparableList<T>");
        }

        /// <summary>
        /// Get Enumerator to cast as List
        /// </summary>
        /// <returns>The Enumerator</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        /// <summary>
        /// Get Enumeator to cast as list (non generic)
        /// </summary>
        /// <returns>The Enumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
