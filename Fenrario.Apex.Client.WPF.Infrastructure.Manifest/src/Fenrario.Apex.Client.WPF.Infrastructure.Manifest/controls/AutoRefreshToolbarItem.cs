/*
 * Builds a toolbar drop-down for choosing an auto-refresh interval, asking for an immediate
 * refresh and toggling map fitting, and shows the refresh state as its own caption. The submenu
 * items are bound back to this control's dependency properties. Choosing an item therefore changes
 * RefreshInterval or FitMapOnRefresh on the control itself. A host listens to RequestRefresh and
 * sets LastRefreshTime. A change to either LastRefreshTime or RefreshInterval recomputes the
 * caption through one shared method.
 */
using System;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Foundation.DataConverters;
using Fenrario.Base.TimeZone;
using System.Windows;
using System.Windows.Data;
using AutoRefreshToolbarItemResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.AutoRefreshToolbarItem;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    public class AutoRefreshToolbarItem : BarSubItem
    {
        /// <summary>
        /// Raised only by the refresh-now item. The control does no refreshing itself and leaves
        /// the work to subscribers.
        /// </summary>
        public event Action RequestRefresh;

        /// <summary>
        /// The change callback fires only when the value actually changes. Until LastRefreshTime or
        /// RefreshInterval first changes, only the hint is set and the caption stays empty.
        /// </summary>
        public static DependencyProperty LastRefreshTimeProperty =
            DependencyProperty.Register("LastRefreshTime", typeof(DateTime), typeof(AutoRefreshToolbarItem), new PropertyMetadata(LastRefreshTimeChanged));
  
        /// <summary>
        /// The registered name "RefreshInterval" is also the binding path each interval item uses,
        /// so the two strings must change together.
        /// </summary>
        public static DependencyProperty RefreshIntervalProperty =
            DependencyProperty.Register("RefreshInterval", typeof(AutoRefreshInterval), typeof(AutoRefreshToolbarItem), new PropertyMetadata(RefreshIntervalChanged));

        /// <summary>
        /// Has no change callback. The fit-map check item reads and writes it only through a
        /// binding on the path "FitMapOnRefresh".
        /// </summary>
        public static DependencyProperty FitMapOnRefreshProperty =
            DependencyProperty.Register("FitMapOnRefresh", typeof(bool), typeof(AutoRefreshToolbarItem));

        public AutoRefreshToolbarItem()
        {
            this.Hint = AutoRefreshToolbarItemResources.AutoRefreshSettingsTooltip;

            // Adds one check item per enum value, in the order Enum.GetValues returns them, so
            // adding an enum member adds a menu entry.
            foreach (AutoRefreshInterval interval in Enum.GetValues(typeof(AutoRefreshInterval)))
            {
                var newItem = CreateRefreshIntervalBarItem(interval);
                ItemLinks.Add(newItem);
            }

            // The refresh-now item does nothing but raise RequestRefresh through
            // RefreshNowExecute.
            var doneNowItem = new BarButtonItem()
            {
                Content = AutoRefreshToolbarItemResources.RefreshNowCaption,
                Command = new DelegateCommandEx(RefreshNowExecute)
            };

            ItemLinks.Add(new BarItemLinkSeparator());
            ItemLinks.Add(doneNowItem);

            var fitToMapCheckBoxItem = new BarCheckItem()
            {
                Content = AutoRefreshToolbarItemResources.FitMapOnRefreshCaption,
                CloseSubMenuOnClick = false,
            };
            // The binding source is the control itself rather than its DataContext, so the check
            // item toggles this control's FitMapOnRefresh.
            var fitToMapCheckBoxBinding = new Binding()
            {
                Path = new PropertyPath("FitMapOnRefresh"),
                Source = this
            };
            fitToMapCheckBoxItem.SetBinding(BarCheckItem.IsCheckedProperty, fitToMapCheckBoxBinding);
            ItemLinks.Add(new BarItemLinkSeparator());
            ItemLinks.Add(fitToMapCheckBoxItem);
        }

        public DateTime LastRefreshTime
        {
            get { return (DateTime)GetValue(LastRefreshTimeProperty); }
            set { SetValue(LastRefreshTimeProperty, value); }
        }

        public AutoRefreshInterval RefreshInterval
        {
            get { return (AutoRefreshInterval)GetValue(RefreshIntervalProperty); }
            set { SetValue(RefreshIntervalProperty, value); }
        }

        public bool FitMapOnRefresh
        {
            get
            {
                return (bool)(GetValue(FitMapOnRefreshProperty));
            }
            set
            {
                SetValue(FitMapOnRefreshProperty, value);
            }
        }

        private void RefreshNowExecute()
        {
            // With no subscribers the click is ignored.
            if (RequestRefresh != null)
            {
                RequestRefresh();
            }
        }

        private static void LastRefreshTimeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var item = o as AutoRefreshToolbarItem;
            if (item != null)
            {
                item.SetRefreshTimeText();
            }
        }

        private static void RefreshIntervalChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var item = o as AutoRefreshToolbarItem;
            if (item != null)
            {
                item.SetRefreshTimeText();
            }
        }

        private void SetRefreshTimeText()
        {
            // Never shows a fixed "off" caption and ignores LastRefreshTime.
            if (RefreshInterval == AutoRefreshInterval.Never)
            {
                Content = AutoRefreshToolbarItemResources.AutoRefreshOffCaption;
                return;
            }

            // The time is formatted through the default time zone of the current region and then
            // inserted into the resource format string.
            var timeZone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
            Content = string.Format(AutoRefreshToolbarItemResources.LastRefreshTimeStringFormat, timeZone.FormatTime(LastRefreshTime));
        }

        private BarCheckItem CreateRefreshIntervalBarItem(AutoRefreshInterval interval)
        {
            // GroupIndex 0 together with AllowUncheckInGroup false makes the interval items act
            // like radio buttons: one stays checked, and clicking it again does not clear it.
            // CloseSubMenuOnClick false keeps the menu open after a choice.
            var result = new BarCheckItem()
            {
                Content = interval.ToLocalizedString(),
                CloseSubMenuOnClick = false,
                GroupIndex = 0,
                AllowUncheckInGroup = false
            };

            // EnumToBooleanConverter receives the control's RefreshInterval and this item's own
            // interval as its parameter. Each item's IsChecked is therefore derived from both
            // values.
            var binding = new Binding()
            {
                Path = new PropertyPath("RefreshInterval"),
                Source = this,
                Converter = new EnumToBooleanConverter(),
                ConverterParameter = interval
            };
            result.SetBinding(BarCheckItem.IsCheckedProperty, binding);

            return result;
        }
    }
}
