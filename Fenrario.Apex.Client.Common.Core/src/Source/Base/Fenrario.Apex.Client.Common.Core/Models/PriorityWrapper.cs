/*
 * Holds an integer priority with an override flag; instances sort and print by Priority alone, so
 * two wrappers that differ only in IsOverride compare as equal.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class PriorityWrapper : IComparable
    {
        public PriorityWrapper()
        {
        }

        public PriorityWrapper(int priority, bool isOverride)
        {
            Priority = priority;
            IsOverride = isOverride;
        }

        public int Priority { get; set; }

        public bool IsOverride { get; set; }

        public override string ToString()
        {
            return Priority.ToString();
        }

        public int CompareTo(object obj)
        {
            // Null or any other type is not a PriorityWrapper here, so it throws ArgumentException
            // instead of returning an order.
            if (obj is PriorityWrapper)
                return Priority.CompareTo(((PriorityWrapper)obj).Priority);
            else
                throw new ArgumentException("Object is not a PriorityWrapper");
        }
    }
}
