using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
    /// <summary>
    /// Represent an object being drag and dropped from any source to any destination objects.
    /// </summary>
    public class DropObject
    {
        /// <summary>
        /// Gets or sets drag drop type
        /// </summary>
        public DragDropType DragDropType { get; set; }

        /// <summary>
        /// Gets or sets drop data being drag & dropped
        /// </summary>
        public object DropData { get; set; }

        /// <summary>
        /// Gets or sets objects being dropped on
        /// </summary>
        public object ObjectDroppedOn { get; set; }

        /// <summary>
        /// Gets or sets Container for the objects being dropped on
        /// </summary>
        public object DestinationContainer { get; set; }

        /// <summary>
        /// Gets or sets the UI component of the destination object being droped on
        /// </summary>
        public FrameworkElement DestinationFrameworkElement { get; set; }

        /// <summary>
        /// Gets or sets Drop position. eg, Top, Buttom, Left, Right
        /// </summary>
        public DropPosition DropPosition { get; set; }
    }
}
