/*
 * Extension methods for a DevExpress BarManager, both tied to
 * PurchasableFeatureSettings.ShowPurchasableFeatures. RestoreLayoutFromXmlAndReconcile takes a
 * snapshot of the bars and their links, restores a saved XML layout, then compares the result with
 * the snapshot. It re-adds bars the layout dropped, carries hidden state onto the snapshot links,
 * and removes purchasable-feature links when those features are not shown.
 * RemovePurchasableFeatureButtons removes those links from every bar without restoring a layout.
 */
using DevExpress.Xpf.Bars;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions
{
    public static class BarManagerExtensions
    {
        /// <summary>
        /// The logger is resolved once, when the type is initialized, so the service locator must
        /// be configured before this class is first used.
        /// </summary>
        private static readonly ICustomLogger _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();

        public static void RestoreLayoutFromXmlAndReconcile(this BarManager self, string layout)
        {
            // Retrieve all of the bar item links so that they can be reconciled after the layout is restored
            List<Bar> bars = self.Bars.ToList();
            // The snapshot is keyed by bar name, so ToDictionary throws if two bars share a name.
            var barItemLinksToRestore = self.Bars.ToDictionary(bar => bar.Name, bar => bar.ItemLinks.ToList());
            // A link counts as purchasable only when its item's CommandParameter is a
            // PurchasableFeatures value.
            var purchasableItemLinksToRestore = self.Bars.ToDictionary(bar => bar.Name, bar => bar.ItemLinks.Where(x =>
                x != null && x.Item != null && x.Item.CommandParameter != null && x.Item.CommandParameter is PurchasableFeatures).ToList());

            Fenrario.Apex.Client.WPF.Foundation.Controls.BarManagerExtensions.RestoreLayoutFromXML(self, layout);

            foreach (string barItemName in barItemLinksToRestore.Keys)
            {
                // A bar that is missing after the restore is taken from the copy made beforehand
                // and added back.
                Bar bar = self.Bars.FirstOrDefault(x => x.Name == barItemName);
                if (bar == null)
                {
                    bar = bars.FirstOrDefault(x => x.Name == barItemName);
                    if (bar != null)
                        self.Bars.Add(bar);
                }

                if (bar != null)
                {
                    bar.ItemLinks.ForEach(barItemLink =>
                    {
                        // Visible links are skipped. For a hidden BarItemLink, the snapshot link
                        // with the same BarItemName is also set invisible. Other link types never
                        // match.
                        if (barItemLink.IsVisible) return;
                        BarItemLinkBase fallbackBarItemLink = barItemLinksToRestore[barItemName].FirstOrDefault(
                            il => il is BarItemLink ilLink && barItemLink is BarItemLink hiddenLink && ilLink.BarItemName == hiddenLink.BarItemName);
                        if (fallbackBarItemLink != null)
                            fallbackBarItemLink.IsVisible = false;
                    });
                    List<BarItemLinkBase> purchasableItemLinksForBar = purchasableItemLinksToRestore[barItemName];
                    // When purchasable features are not shown, snapshot links that are in this
                    // bar's purchasable list are removed from the bar.
                    if (!PurchasableFeatureSettings.ShowPurchasableFeatures)
                        foreach (BarItemLinkBase purchasableFeatureLink in barItemLinksToRestore[barItemName].Where(l => purchasableItemLinksForBar.Contains(l)).ToList())
                            bar.ItemLinks.Remove(purchasableFeatureLink);
                }
                else
                {
                    // A bar that cannot be found is logged, and the method goes on to the next bar
                    // instead of throwing.
                    _logger.LogError($"Bar item '{barItemName}' could not be found after restoring layout.");
                }
            }
        }

        public static void RemovePurchasableFeatureButtons(this BarManager self)
        {
            // Nothing is removed while purchasable features are shown.
            if (PurchasableFeatureSettings.ShowPurchasableFeatures)
                return;

            foreach (Bar bar in self.Bars.Where(bar => bar.ItemLinks != null))
            {
                // The loop runs backwards so RemoveAt(j) shifts only entries already visited. For
                // example, with three links, removing index 1 still leaves index 0 to check next.
                for (int j = bar.ItemLinks.Count - 1; j >= 0; j--)
                {
                    // Entries that are not BarItemLinks, or that have no PurchasableFeatures
                    // command parameter, are left in place.
                    if (!(bar.ItemLinks[j] is BarItemLink item) ||
                        item.Item == null ||
                        item.Item.CommandParameter == null ||
                        !(item.Item.CommandParameter is PurchasableFeatures))
                        continue;

                    bar.ItemLinks.RemoveAt(j);
                }
            }
        }
    }
}
