/*
 * Code-behind for the restrictions editor. After the XAML loads, the purchasable feature on this
 * view is set to null, but only when the user's permissions include planning.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Base.SystemExtensions;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
	/// <summary>
	/// Interaction logic for ServiceLocationEquipmentTypeRestrictionsEditView.xaml
	/// </summary>
	public partial class ServiceLocationEquipmentTypeRestrictionsEditView : PurchasableView
	{
		public ServiceLocationEquipmentTypeRestrictionsEditView()
		{
			InitializeComponent();

            // Without planning permission, the view keeps whatever purchasable feature setting it
            // already has.
            if (UserPermissions.HasPlanning)
            {
                PurchasableContentControl.SetPurchasableFeature(this, null);
            }
		}
	}
}
