namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    
    public partial class ExplorerView : Fenrario.Apex.Client.WPF.Foundation.Views.BaseView {
    }
}
