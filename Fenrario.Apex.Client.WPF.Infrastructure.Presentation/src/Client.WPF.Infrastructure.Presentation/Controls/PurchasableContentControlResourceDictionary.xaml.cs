using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  /// <summary>
  /// Represents the resources of the purchasable content control.
  /// </summary>
  public partial class PurchasableContentControlResourceDictionary : ResourceDictionary
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PurchasableContentControlResourceDictionary" /> class.
    /// </summary>
    public PurchasableContentControlResourceDictionary()
    {
      // Loads the resources declared in the XAML, which is where UpgradeButton_Click can be
      // attached, since it is private.
      this.InitializeComponent();
    }

    /// <summary>
    /// Handles the Click event of the UpgradeButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private void UpgradeButton_Click(object sender, RoutedEventArgs e)
    {
      // The view is resolved at click time, so its registration must exist before the first click.
      RegionTool.AddView(ServiceLocator.Current.GetInstance<IPurchasedFeaturesView>());
    }
  }
}
