using System.Drawing;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// Icon is a System.Drawing bitmap, not a WPF image source.
    /// </summary>
    public interface ITitleViewModel
    {
        #region Properties

        /// <summary>
        /// Title 
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Icon
        /// </summary>
        Bitmap Icon { get; set; }

        /// <summary> Gets or sets the Tooltip to display on a menu item.</summary>
        /// <value> This is the tooltip.</value>
        string Tooltip { get; set; }

        #endregion
    }
}
