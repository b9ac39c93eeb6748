namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    
    public partial class UpdatePreviousInformationView : Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.BaseDialogView {
    }
}
