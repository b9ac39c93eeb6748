using System.Drawing;

namespace Fenrario.Apex.Client.WPF.Foundation.ViewModels
{
    /// <summary>
    /// Title Information class.
    /// </summary>
    public class TitleViewModel : Interfaces.ITitleViewModel
    {
        #region Constructors
        /// <summary>
        /// Default Constructor, sets title, icon and tooltip to default values.
        /// </summary>
        public TitleViewModel()
        {
            // Placeholder values remain until a caller assigns real ones. These plain properties
            // raise no change notifications, so bound views do not see later assignments.
            Title = "--Undefined--";
            Tooltip = "--Undefined--";
            // A null icon means no icon is shown.
            Icon = null;
        }
        #endregion Constructors

        #region ITitleInfo Members

        /// <summary>
        /// TitleViewModel title.
        /// </summary>
        public string Title
        {
            get;
            set;
        }
        /// <summary>
        /// TitleViewModel Icon.
        /// </summary>
        public Bitmap Icon
        {
            get;
            set;
        }
        /// <summary>
        /// TitleViewModel Tooltip.
        /// </summary>
        public string Tooltip
        {
            get;
            set;
        }
        #endregion ITitleInfo Members
    }
}
