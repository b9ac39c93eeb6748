/*
 * Fills a culture drop-down when it is constructed. It takes the localized-culture collection from
 * the service locator and merges in the cultures returned by the culture data service, skipping
 * null entries and the one named "it". It then uses that same collection as the items source.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for CultureSelector.xaml
    /// </summary>
    public partial class CultureSelector
    {
        #region Ctor
        public CultureSelector()
        {
            InitializeComponent();

            // Returns before any service lookup when the control is hosted in a designer, which
            // leaves ItemsSource unset.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            var localizedCultures = ServiceLocator.Current.GetInstance<ILocalizedCultures>();

            var connexoCultures = ServiceLocator.Current.GetInstance<ICultureDataService>().RetrieveLocalizedCultures();
            foreach (var culture in connexoCultures)
            {
                // The collection obtained from the locator is extended in place through
                // AddIfUnique and then bound directly, so the control does not work on a copy.
                if (culture != null && culture.Name != "it")// Italian is not fully supported not setup yet.
                    localizedCultures.AddIfUnique(culture);
                    
            }
            
            ItemsSource = localizedCultures;

        }

        #endregion
    }

}
