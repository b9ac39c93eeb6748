/*
 * Records which address-number field of a street's address range has focus, so the
 * StreetEditViewModel knows which range marker the user is working on. Each of the four GotFocus
 * handlers sets SelectedAddressRangeMarker to its own marker: left start, left end, right start or
 * right end. The shared LostFocus handler clears the marker. This view never creates its view
 * model; the caller must set a StreetEditViewModel as the DataContext before these handlers run.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    public partial class StreetAttributesEditView : PurchasableView
    {
        public StreetAttributesEditView()
        {
            InitializeComponent();
        }

        public StreetEditViewModel ViewModel
        {
            get { return DataContext as StreetEditViewModel; }
            set { DataContext = value; }
        }

        #region Methods

        #region Event Handlers

        private void LeftAddressStart_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAddressRangeMarker = AddressRangeMarker.LeftStartAddress;
        }

        private void LeftAddressEnd_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAddressRangeMarker = AddressRangeMarker.LeftEndAddress;
        }

        private void RightAddressStart_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAddressRangeMarker = AddressRangeMarker.RightStartAddress;
        }

        private void RightAddressEnd_GotFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAddressRangeMarker = AddressRangeMarker.RightEndAddress;
        }

        /// <summary>
        /// WPF raises LostFocus on the old element before GotFocus on the new one. So when focus
        /// moves from one address field to another, the marker is cleared and then set to the new
        /// field. It stays null only when focus leaves all of the address fields.
        /// </summary>
        private void AddressNbr_LostFocus(object sender, RoutedEventArgs e)
        {
            ViewModel.SelectedAddressRangeMarker = null;
        }

        #endregion

        #endregion
    }
}
