/*
 * Code-behind for the Region alert options edit view, bound through its DataContext to an
 * IEntityViewModel<Region>. The constructor clears the purchasable-feature setting when the user
 * has planning permission. Two checkbox handlers work together: one keeps mouse clicks on a
 * checkbox from reaching the list item, and the other selects the item that contains a checkbox
 * once it becomes checked.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionAlertOptionsEditView.xaml
    /// </summary>
    public partial class RegionAlertOptionsEditView : PurchasableView
    {
        //Constructors

        public RegionAlertOptionsEditView()
        {
            InitializeComponent();
            // With planning permission the view's purchasable feature is set to null; without it,
            // the feature is left unchanged.
            if(UserPermissions.HasPlanning)
                PurchasableContentControl.SetPurchasableFeature(this, null);
        }

        //Private member functions
        private void CheckBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marking the release handled stops this routed event from bubbling up to the
            // enclosing ListBoxItem, so a click on the box does not also act on the list.
            e.Handled = true;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // The sender must be a CheckBox inside a ListBoxItem, because both results are used
            // below without a null check.
            ListBoxItem listBoxItem = checkBox.FindVisualParent<ListBoxItem>();

            // Selection is only ever added here, so an item that is already selected is left
            // alone.
            if (checkBox.IsChecked.Value && !listBoxItem.IsSelected)
            {
                listBoxItem.IsSelected = true;
            }
        }

        //Public properties

        public IEntityViewModel<Region> ViewModel
        {
            // The as cast yields null when the DataContext is some other type. The setter writes
            // DataContext directly, which is what the XAML bindings read.
            get { return DataContext as IEntityViewModel<Region>; }
            set { DataContext = value; }
        }
    }
}
