namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Views;

    /// <summary>
    /// Interaction logic for UngroupedCheckboxesMapOptionsView.xaml
    /// </summary>
    public partial class UngroupedCheckboxesMapOptionsView : BaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UngroupedCheckboxesMapOptionsView"/> class.
        /// </summary>
        public UngroupedCheckboxesMapOptionsView() : base()
        {
            // InitializeComponent loads this view's markup; named elements and bindings exist only
            // after it runs.
            InitializeComponent();
        }
    }
}
