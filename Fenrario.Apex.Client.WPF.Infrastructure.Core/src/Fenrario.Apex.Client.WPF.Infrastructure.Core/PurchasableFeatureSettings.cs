/*
 * Reads the ShowPurchasableFeatures app setting once, on first use of the type; a missing key
 * means false.
 */
using System;
using System.Configuration;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    public static class PurchasableFeatureSettings
    {
        private static readonly bool _showPurchasableFeatures = Convert.ToBoolean(ConfigurationManager.AppSettings["ShowPurchasableFeatures"] ?? "false");
        public static bool ShowPurchasableFeatures { get { return _showPurchasableFeatures; } }
    }
}
