using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
    /// <summary>
    /// Class to provide ability to display drag indicator on target element
    /// </summary>
    public static class DropIndicatorTool
    {
        #region Properties

        /// <summary>
        /// Internal member to track current AdornerLayer in which the drag indicator is being applied to
        /// </summary>
        private static AdornerLayer _adornerLayer;

        /// <summary>
        /// Internal member to track the indicator element being applied
        /// </summary>
        private static List<Adorner> _previousAdorners;

        #endregion  // Properties

        #region Methods
        /// <summary>
        /// Display drag indicator on target element by the given drop position
        /// </summary>
        /// <param name="dropPosition">To get position of the drag indicator (eg. top or bottom)</param>
        /// <param name="element">To get target element where the drag indicator is being applied</param>
        public static void ShowDoubleLineDropIndicator(DropPosition dropPosition, FrameworkElement element)
        {
            // Every call replaces the previous indicator set with the one created here; only one
            // drop indicator set is on screen at a time.
            if (element != null)
            {
                DoubleLineDropAdorner adorner = new DoubleLineDropAdorner(element, dropPosition);
                // _adornerLayer is overwritten on every call, so it only reflects the element
                // handled most recently.
                _adornerLayer = AdornerLayer.GetAdornerLayer(element);
                if (_adornerLayer != null)
                {
                    _adornerLayer.Add(adorner);
                }

                // Remove previous indicator if there's any
                if (_previousAdorners != null && _previousAdorners.Any())
                {
                    // Old adorners are removed after the new one is added. Each is removed through
                    // its own parent layer, so indicators left in a different AdornerLayer are
                    // still cleared.
                    _previousAdorners.ForEach(RemoveAdorner);
                }

                // The new adorner is tracked even when no layer was found; RemoveAdorner then
                // finds no parent and leaves it alone.
                _previousAdorners = new List<Adorner> { adorner };
            }
        }

      

        /// <summary>
        /// Display drag indicator on target element
        /// </summary>
        /// <param name="element">To get target element where the drag indicator is being applied</param>
        public static void ShowBoxDropIndicator(FrameworkElement element)
        {
            if (element != null)
            {
                BoxDropAdorner adorner = null;
                _adornerLayer = AdornerLayer.GetAdornerLayer(element);
                if (_adornerLayer != null)
                {
                    // Unlike the double-line variant, an adorner is only created, and later
                    // tracked, when the element has an adorner layer.
                    adorner = new BoxDropAdorner(element);
                    _adornerLayer.Add(adorner);
                }

                // Remove previous indicator if there's any
                if (_previousAdorners != null && _previousAdorners.Any())
                {
                    _previousAdorners.ForEach(RemoveAdorner);
                }

                _previousAdorners = new List<Adorner>();

                if (adorner != null)
                {
                    _previousAdorners.Add(adorner);
                }
            }
        }

        /// <summary>
        /// Display drag indicator on target element by the given drop position
        /// </summary>
        /// <param name="elements">To get collection of element where the drag indicator is being applied</param>
        public static void ShowBoxDropIndicators(List<FrameworkElement> elements)
        {
            if (elements != null && elements.Any())
            {
                List<BoxDropAdorner> adorners = new List<BoxDropAdorner>();
                elements.ForEach(e => 
                {
                    // _adornerLayer ends up holding the layer of the last element that had one.
                    // Elements without a layer get no indicator.
                    _adornerLayer = AdornerLayer.GetAdornerLayer(e);
                    if (_adornerLayer != null)
                    {
                        BoxDropAdorner adorner = new BoxDropAdorner(e);
                        _adornerLayer.Add(adorner);
                        adorners.Add(adorner);
                    }
                });

                // Remove previous indicator if there's any
                if (_previousAdorners != null && _previousAdorners.Any())
                {
                    _previousAdorners.ForEach(RemoveAdorner);
                }

                // The tracked set is replaced outright, so only the adorners just created remain
                // tracked. If no element had a layer, the list is empty.
                _previousAdorners = new List<Adorner>();
                _previousAdorners.AddRange(adorners);
            }
        }

        /// <summary>
        /// Clear all drag drop indicators
        /// </summary>
        public static void ClearDragDropIndicator()
        {
            if (_previousAdorners != null)
            {
                _previousAdorners.ForEach(RemoveAdorner);

                // Reset to null so a later call finds nothing left to remove.
                _previousAdorners = null;
            }
            
            _adornerLayer = null;
        }

        private static void RemoveAdorner(Adorner adorner)
        {
            // The layer comes from the adorner's visual parent rather than _adornerLayer, because
            // tracked adorners may sit in different layers.
            AdornerLayer layer = VisualTreeHelper.GetParent(adorner) as AdornerLayer;
            if (layer != null)
            {
                layer.Remove(adorner);
            }
        }

        #endregion  // Methods
    }
}
