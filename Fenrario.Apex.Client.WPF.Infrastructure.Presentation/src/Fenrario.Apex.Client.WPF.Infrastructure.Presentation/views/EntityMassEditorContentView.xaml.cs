/*
 * Holds the mass editor's markup and exposes ParentView, which EntityMassEditorView sets to itself
 * when it creates this control.
 */
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityMassEditorContentView.xaml
    /// </summary>
    public partial class EntityMassEditorContentView : UserControl
    {
        public EntityMassEditorContentView()
        {
            InitializeComponent();
        }

        public UserControl ParentView { get; set; }
    }
}
