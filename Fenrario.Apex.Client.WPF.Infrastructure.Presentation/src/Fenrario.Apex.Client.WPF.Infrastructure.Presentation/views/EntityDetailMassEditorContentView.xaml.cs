using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityDetailMassEditorContentView.xaml: the content of the mass editors of a details
    /// or collection property, which holds the control of that property.
    /// </summary>
    public partial class EntityDetailMassEditorContentView : UserControl
    {
        public EntityDetailMassEditorContentView()
        {
            InitializeComponent();
        }

        public UserControl ParentView { get; set; }
    }
}
