/*
 * Shows the outcome of sending an application to mobile devices as two grids of SendSmsResult
 * items, one for successes and one for failures. The constructor sets up both grids the same way:
 * a one-pixel margin, total summary rows, best-fit columns when each grid loads, and a column menu
 * with four items removed. Assigning either list binds it to its grid. The surrounding panel is
 * hidden when the list is empty and shown otherwise.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;
using System.Windows;
using Visibility = System.Windows.Visibility;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class SendApplicationToMobileDeviceResultView : BaseView
    {
        public SendApplicationToMobileDeviceResultView()
        {
            InitializeComponent();

            SuccessGrid.TableView.Margin = new Thickness(1);
            FailedGrid.TableView.Margin = new Thickness(1);

            SuccessGrid.TableView.ShowGridMenu += TableView_ShowGridMenu;
            FailedGrid.TableView.ShowGridMenu += TableView_ShowGridMenu;

            SuccessGrid.TableView.ShowTotalSummary = true;
            FailedGrid.TableView.ShowTotalSummary = true;

            SuccessGrid.Loaded += BaseGridControl_Loaded;
            FailedGrid.Loaded += BaseGridControl_Loaded;
        }

        public List<SendSmsResult> SuccessfulMobileDevices
        {
            // Returns null when ItemsSource is unset or is not a List<SendSmsResult>.
            get { return SuccessGrid.ItemsSource as List<SendSmsResult>; }
            set
            {
                // A null assignment is ignored, leaving the previous items and panel visibility in
                // place.
                if (value != null)
                {
                    var collection = value;
                    SuccessGrid.ItemsSource = collection;
                    if (collection.Count == 0)
                    {
                        // Hidden keeps the panel's layout space, unlike Collapsed.
                        SuccessfulMessagesGrid.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        SuccessfulMessagesGrid.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        public List<SendSmsResult> FailedMobileDevices
        {
            // Like the success getter, this gives null when ItemsSource is not a
            // List<SendSmsResult>.
            get { return FailedGrid.ItemsSource as List<SendSmsResult>; }
            set
            {
                // Null is ignored here too, and an empty list hides the failed-messages panel.
                if (value != null)
                {
                    var collection = value;
                    FailedGrid.ItemsSource = collection;
                    if (collection.Count == 0)
                    {
                        FailedMessagesGrid.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        FailedMessagesGrid.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both grids. The sender is the grid that loaded, so each fits its own columns
        /// whenever its Loaded event fires.
        /// </summary>
        void BaseGridControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((BaseGridControl)sender).TableView.BestFitColumns();
        }

        private void TableView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // Each customization removes one entry from the grid's column menu. The first two use
            // library name constants, and the last two are given as literal item names.
            e.Customizations.Add(new RemoveBarItemAndLinkAction { ItemName = DefaultColumnMenuItemNamesBase.ColumnChooser });

            e.Customizations.Add(new RemoveBarItemAndLinkAction { ItemName = DefaultColumnMenuItemNamesBase.FixedStyle });

            e.Customizations.Add(new RemoveBarItemAndLinkAction { ItemName = "hideColumn" });

            e.Customizations.Add(new RemoveBarItemAndLinkAction { ItemName = "restoreColumns" });
        }
    }
}
