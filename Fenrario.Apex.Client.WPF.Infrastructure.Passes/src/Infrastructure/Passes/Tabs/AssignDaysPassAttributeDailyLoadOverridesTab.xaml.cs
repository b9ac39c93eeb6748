/*
 * DevExpress tab item whose layout comes from its XAML, which InitializeComponent loads in the
 * constructor.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Tabs
{
  public partial class AssignDaysPassAttributeDailyLoadOverridesTab : DXTabItem
  {
    public AssignDaysPassAttributeDailyLoadOverridesTab()
    {
      InitializeComponent();
    }
  }
}
