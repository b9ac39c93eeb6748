using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// This class overrides the base managed view, to make it more applicable to Manifest styling but ensure it is backwards compatible with existing
    /// manifest views
    /// </summary>
    public partial class BaseManifestView : BaseView
    {
        public bool? IsLocked
        {
            // Requires the DataContext to be a BaseManifestViewModel. A null or different
            // DataContext makes this getter throw.
            get { return (DataContext as BaseManifestViewModel).IsLocked; }
        }
    }
}
