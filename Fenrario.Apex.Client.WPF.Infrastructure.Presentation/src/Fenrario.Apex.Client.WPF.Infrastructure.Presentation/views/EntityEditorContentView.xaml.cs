using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Used as the Content in the EntityEditorView. Needed in order
    /// to dynamically create components which are not possible
    /// from the ControlTemplate.
    /// </summary>
    public partial class EntityEditorContentView : UserControl
    {
        public EntityEditorContentView()
        {
            InitializeComponent();
            this.SizeChanged += HandleSizeChanged;
        }

        /// <summary>
        /// Set by EntityEditorView to the dialog hosting this content.
        /// </summary>
        public UserControl ParentView { get; set; }

        private void HandleSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Recomputed on every resize: the error area fills the width not taken by the buttons,
            // floored at 0.
            ValidationErrorMessageGrid.Width = System.Math.Max(0, this.ActualWidth - EditorButtonsGrid.ActualWidth);
        }
    }
}
