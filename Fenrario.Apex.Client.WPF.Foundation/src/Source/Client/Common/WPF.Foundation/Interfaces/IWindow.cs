/*
 * Members a window wrapper exposes: closed and closing events, two closing-state flags, content,
 * owner and style, Show and Close, a read-only position and size, and setters for position,
 * startup location, flow direction and an initial size.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Foundation.Behaviors
{
    /// <summary>
    /// Interface for a window wrapper. This interface has been made as an abstraction step away from DX-specific implementations
    /// </summary>
    public interface IWindow
    {
        #region Events

        event EventHandler Closed;
        event CancelEventHandler Closing;

        #endregion

        #region Properties

        bool IsAllowedToClose { get; set; }
        bool IsClosing { get; set; }

        object Content { get; set; }
        /// <summary>
        /// Typed as object; WindowWrapper ignores any value that is not a WPF Window.
        /// </summary>
        object Owner { get; set; }
        object WindowControl { get; }
        Style Style { get; set; }

        #endregion

        #region Methods
        void Show();
        void Close();

        double Height { get; }
        double Width { get; }
        double Top { get; }
        double Left { get; }

        WindowStartupLocation WindowStartupLocation { get; set; }
        FlowDirection FlowDirection { get; set; }

        void SetPosition(double top, double left);
        void SetInitialSize(double height, double width);

        #endregion
    }
}
