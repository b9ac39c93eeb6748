using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Finds elements in the visual tree.
    /// </summary>
    public static class VisualTreeTool
    {
        /// <summary>
        /// Finds the first element of the type given below an element, breadth first.
        /// </summary>
        public static T FindVisualChild<T>(this DependencyObject parent) where T : class
        {
            if (parent == null)
            {
                return null;
            }

            // Breadth first, so a match nearer the parent wins over a deeper one. The parent
            // itself is never returned.
            var queue = new Queue<DependencyObject>();
            queue.Enqueue(parent);
            while (queue.Count > 0)
            {
                DependencyObject current = queue.Dequeue();
                int count = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);
                    T found = child as T;
                    if (found != null)
                    {
                        return found;
                    }

                    queue.Enqueue(child);
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the element of the type given that is the element itself or its nearest visual parent.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject element) where T : class
        {
            // The element itself is checked before its parents.
            DependencyObject current = element;
            while (current != null)
            {
                T found = current as T;
                if (found != null)
                {
                    return found;
                }

                current = GetParent(current);
            }

            return null;
        }

        /// <summary>
        /// Lists the visual parents of an element that are of the type given, nearest first.
        /// </summary>
        public static List<T> GetAllParents<T>(DependencyObject element) where T : class
        {
            var parents = new List<T>();
            // The search starts at the parent, so the element itself is never in the list. A null
            // element gives an empty list.
            DependencyObject current = element == null ? null : GetParent(element);
            while (current != null)
            {
                T found = current as T;
                if (found != null)
                {
                    parents.Add(found);
                }

                current = GetParent(current);
            }

            return parents;
        }

        /// <summary>
        /// Finds the element of the type given that is the topmost element at a point of a visual, or its nearest parent.
        /// </summary>
        public static T HitTest<T>(Visual visual, Point point) where T : class
        {
            // The point is in the visual's coordinates. The hit is often an inner part, such as a
            // text block inside a button, so the search walks up to the type asked for.
            HitTestResult result = VisualTreeHelper.HitTest(visual, point);
            return result == null ? null : FindVisualParent<T>(result.VisualHit);
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            // VisualTreeHelper.GetParent throws for objects that are neither Visual nor Visual3D.
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                return VisualTreeHelper.GetParent(element);
            }

            // Content elements (runs, hyperlinks) stand in the logical tree only.
            return LogicalTreeHelper.GetParent(element);
        }
    }
}
