/*
 * Sizing hints that a view exposes: whether resizing is allowed, its SizeToContent mode, and an
 * optional default size, width and height.
 */
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface IResizingAwareView
    {
        #region Properties

        bool IsResizingAllowed { get; }

        SizeToContent SizeToContentMode { get; }

        Size? DefaultSize { get; set; }

        double? DefaultWidth { get; set; }

        double? DefaultHeight { get; set; }

        #endregion
    }
}
