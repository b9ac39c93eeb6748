/*
 * Runs a view configuration picker that shows a ListBox inside a DevExpress popup. Mouse handlers
 * sort out the clicks on the list. A button chrome inside a row runs its owner's command with the
 * owner's DataContext. A click on the row that is already selected closes the popup. Presses on a
 * ContentPresenter are swallowed. Any change to the edit value also closes the popup.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for EntityViewConfigurationSelector.xaml
    /// </summary>
    public partial class EntityViewConfigurationSelector : UserControl
    {
        public EntityViewConfigurationSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The default tooltip comes from a resource string and is shown unless ComboBoxToolTip is
        /// set.
        /// </summary>
        public static readonly DependencyProperty ComboBoxToolTipProperty =
            DependencyProperty.Register("ComboBoxToolTip",
            typeof(object),
            typeof(EntityViewConfigurationSelector),
            new FrameworkPropertyMetadata(Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources.EntityListContentView.ViewConfigurationComboBoxToolTip));

        public object ComboBoxToolTip
        {
            get { return GetValue(ComboBoxToolTipProperty); }
            set { SetValue(ComboBoxToolTipProperty, value); }
        }

        private void ListBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is DevExpress.Xpf.Core.Native.ButtonChrome && (e.OriginalSource as
                DevExpress.Xpf.Core.Native.ButtonChrome).Owner != null)
            {
                var buttonBase = (e.OriginalSource as DevExpress.Xpf.Core.Native.ButtonChrome).Owner;
                buttonBase.Command.Execute(buttonBase.DataContext);
            }
            else
            {
                if (!(e.OriginalSource is ContentPresenter))
                {
                    // A mouse-up on the item that is already selected is matched by its
                    // DataContext. That click does not change the edit value, so the popup is
                    // closed here.
                    if ((e.OriginalSource as FrameworkElement).DataContext == (sender as ListBox).SelectedItem)
                    {
                        ViewConfigPopup.ClosePopup();
                    }
                }
            }
        }

        private void PopupBaseEdit_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            (sender as DevExpress.Xpf.Editors.PopupBaseEdit).ClosePopup();
        }

        private void ListBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops a click on a ContentPresenter from going further,
            // and the mouse-up handler also ignores ContentPresenter sources.
            if (e.OriginalSource is ContentPresenter)
                e.Handled = true;
        }
    }
}
