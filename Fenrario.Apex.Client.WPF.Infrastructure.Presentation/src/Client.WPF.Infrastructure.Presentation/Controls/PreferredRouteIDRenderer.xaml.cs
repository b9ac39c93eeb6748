using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  /// <summary>
  /// Interaction logic for PreferredRouteIDRenderer.xaml
  /// </summary>
  public partial class PreferredRouteIDRenderer : UserControl, IPreferredRouteIDRenderer
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PreferredRouteIDRenderer"/> class.
    /// </summary>
    public PreferredRouteIDRenderer()
    {
      // Loads the XAML markup; named elements from it are only usable after this call.
      InitializeComponent();
    }
  }
}
