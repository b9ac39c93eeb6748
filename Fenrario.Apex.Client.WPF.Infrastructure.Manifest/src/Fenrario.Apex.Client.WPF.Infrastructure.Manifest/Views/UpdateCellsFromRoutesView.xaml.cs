namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    
    public partial class UpdateCellsFromRoutesView : Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.BaseDialogView {
    }
}
