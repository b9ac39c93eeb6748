using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// A control for selecting a single region.
    /// </summary>
    public partial class SingleRegionSelectorControl : UserControl
    {
        #region Constructors
        /// <summary>
        /// Instantiates a new instance of the <see cref="SingleRegionSelectorControl"/> class.
        /// </summary>
        public SingleRegionSelectorControl()
        {
            // Loads the XAML-defined content; this control adds no logic of its own.
            InitializeComponent();
        }
        #endregion
    }
}
