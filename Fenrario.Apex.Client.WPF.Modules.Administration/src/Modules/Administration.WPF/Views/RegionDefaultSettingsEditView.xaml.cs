/*
 * Code-behind for the region default settings view, with DataContext serving as the view model
 * store. When a view model arrives, the view subscribes to its PropertyChanged event and copies
 * its DisplayInternationalTimeZones flag into the TimeZoneControl hosted in timeZoneControl. Later
 * changes to that one property are copied across again, so the control tracks the view model.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.ComponentModel;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    public partial class RegionDefaultSettingsEditView : IEntityView<Region>, IResizingAwareView
    {
        public RegionDefaultSettingsEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<Region> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<Region>;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Handler for a DataContext change; nothing is done when the new DataContext isn't an
        /// IEntityViewModel&lt;Region&gt;.
        /// </summary>
        private void RegionDefaultSettingsEditView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel != null)
            {
                // Removing the handler before adding it keeps it attached once, even when the same
                // view model is assigned twice.
                ViewModel.PropertyChanged -= new PropertyChangedEventHandler(ViewModel_PropertyChanged);
                ViewModel.PropertyChanged += new PropertyChangedEventHandler(ViewModel_PropertyChanged);
                ((Fenrario.Apex.Client.WPF.Foundation.Controls.TimeZoneControl)timeZoneControl.Content).DisplayInternationalTimeZones =
                    (ViewModel as RegionViewModel).DisplayInternationalTimeZones;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only this property name is forwarded; every other property change is ignored.
            if (e.PropertyName == "DisplayInternationalTimeZones")
            {
                ((Fenrario.Apex.Client.WPF.Foundation.Controls.TimeZoneControl)timeZoneControl.Content).DisplayInternationalTimeZones =
                    (ViewModel as RegionViewModel).DisplayInternationalTimeZones;
            }
        }
    }
}
