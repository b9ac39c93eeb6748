using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Base view for all entity views
    /// </summary>
    public class BaseEntityView : BaseView, IResizingAwareView
    {
        /// <summary>
        /// Views size to their content in both directions unless a view sets another mode;
        /// EntityEditView switches to Manual when it adds extra tabs.
        /// </summary>
        private SizeToContent _sizeToContentMode = SizeToContent.WidthAndHeight;

        public BaseEntityView()
        {
        }

        #region IResizingAwareView Members

        /// <summary>
        /// Determines whether the view can be resized.
        /// </summary>
        public bool IsResizingAllowed { get; set; }

        /// <summary>
        /// Gets or sets how this view should size itself based on its content.
        /// Width and height by default.
        /// </summary>
        public SizeToContent SizeToContentMode
        {
            get { return _sizeToContentMode; }
            set { _sizeToContentMode = value; }
        }

        /// <summary>
        /// If IsResizingAllowed is true, this is the size of the view when resizing first becomes allowed (because the
        /// size to content has changed from the default to manual). This size will not be updated if the view is resized; it is only intended to be the default size, not the current size.
        /// 
        /// Setting this is only as useful as IsResizingAllowed is. If the user is not allowed to resize the view. However, this value is still used to set the default/initial size of the window.
        /// </summary>
        public Size? DefaultSize { get; set; }

        /// <summary>
        /// Similar to DefaultSize, except this only applies to the width and can be used with SizeToContent to specify the horizontal size.
        /// </summary>
        public double? DefaultWidth { get; set; }

        /// <summary>
        /// Similar to DefaultSize, except this only applies to the height and can be used with SizeToContent to specify the vertical size.
        /// </summary>
        public double? DefaultHeight { get; set; }

        #endregion
    }
}
