using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    
    public partial class UpdateDailyRoutesView : Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.BaseDialogView {
    }
}
