/*
 * Code-behind for the worker general edit view that shows or hides the required-entry markers on
 * the first name, last name and mobile login headers as the compliance checkbox changes. The
 * constructor subscribes the handler after InitializeComponent, so the named checkbox field is
 * already set. The handler looks up each marker by the template part name
 * PART_RequiredEntryIndicator and caches it in a field. A marker that is not found stays null, is
 * looked up again on the next change and is skipped meanwhile.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using DevExpress.Xpf.Editors;

    /// <summary>
    /// Interaction logic for WorkerGeneralEditView.xaml
    /// </summary>
    public partial class WorkerGeneralEditView
    {
        /// <summary>
        /// Cached template parts, which stay null until they are first found in their header's
        /// template.
        /// </summary>
        private FrameworkElement _requiredLastIndicator;
        private FrameworkElement _requiredFirstIndicator;
        private FrameworkElement _requiredMobileLoginIndicator;

        public WorkerGeneralEditView()
        {
            this.InitializeComponent();
            this.ComplianceEnabled_CheckEdit.EditValueChanged += ComplianceEnabledCheckEditOnEditValueChanged;
        }

        private void ComplianceEnabledCheckEditOnEditValueChanged(
            Object sender,
            EditValueChangedEventArgs editValueChangedEventArgs)
        {
            // The new value is unboxed directly, so it must be a non-null Boolean.
            var complianceIsEnabled = (Boolean)editValueChangedEventArgs.NewValue;
            if (this._requiredFirstIndicator == null)
            {
                this._requiredFirstIndicator = (FrameworkElement)this.FirstName_HeaderControl.Template.FindName("PART_RequiredEntryIndicator", this.FirstName_HeaderControl);
            }

            if (this._requiredLastIndicator == null)
            {
                this._requiredLastIndicator = (FrameworkElement)this.LastName_HeaderControl.Template.FindName("PART_RequiredEntryIndicator", this.LastName_HeaderControl);
            }

            if (this._requiredMobileLoginIndicator == null)
            {
                this._requiredMobileLoginIndicator = (FrameworkElement)this.MobileLogin_HeaderControl.Template.FindName("PART_RequiredEntryIndicator", this.MobileLogin_HeaderControl);
            }

            // When compliance is enabled, each found marker is made Visible. When it is disabled,
            // the marker is collapsed so it takes no layout space.
            if (this._requiredFirstIndicator != null)
            {
                this._requiredFirstIndicator.Visibility = complianceIsEnabled ? Visibility.Visible : Visibility.Collapsed;
            }

            if (this._requiredLastIndicator != null)
            {
                this._requiredLastIndicator.Visibility = complianceIsEnabled ? Visibility.Visible : Visibility.Collapsed;
            }

            if (this._requiredMobileLoginIndicator != null)
            {
                this._requiredMobileLoginIndicator.Visibility = complianceIsEnabled
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }
    }
}
