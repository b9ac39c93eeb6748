/*
 * Builds display labels for the configuration views attached to a primary enterprise view and
 * shows them in a dialog whose title carries the enterprise view's identifier. Populate pairs each
 * configuration view key with its matching entry from the supplied list. It then replaces the
 * whole collection at once.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using CoreResources = Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class ConfigurationViewListContentViewModel : BaseDialogViewModel
    {

        public ConfigurationViewListContentViewModel()
            : base()
        {
        }

        public void Populate(PrimaryEnterpriseView currentPrimaryEnterpriseView,
            List<EntityViewConfiguration> configurationViews)
        {
            // With a null or empty list or no enterprise view, nothing changes: the title and any
            // earlier collection stay as they were.
            if (configurationViews == null || configurationViews.Count == 0 ||
                currentPrimaryEnterpriseView == null)
            {
                return;
            }

            TitleInfo.Title = string.Format(ProjectResources.EnterpiseViewConfigurationViewTitle, currentPrimaryEnterpriseView.Identifier);

            var configurationViewDecorators = new ObservableCollection<PrimaryEnterpriseViewConfigurationView>();
            foreach (var configurationViewEntityKey in currentPrimaryEnterpriseView.ConfigurationViewEntityKeys)
            {
                // Every key in ConfigurationViewEntityKeys needs a matching entry in
                // configurationViews. Otherwise FirstOrDefault returns null, and reading
                // Identifier from it throws.
                var configurationViewIdentifier = configurationViews.Where(v => v.DomainInstance.EntityKey == configurationViewEntityKey).FirstOrDefault().Identifier;
                
                // The label prefix is the name of the first generic type argument of the matching
                // entry's runtime type, so that entry must be of a generic type. For example, an
                // EntityViewConfiguration<Foo> gives Foo.
                var lookupKey = configurationViews.FirstOrDefault(v => v.DomainInstance.EntityKey == configurationViewEntityKey).GetType().GenericTypeArguments.FirstOrDefault().Name;
                
                // When the core resources hold a string named FooEntityTitlePlural, that plural
                // title replaces the type name; otherwise the raw type name is kept. With plural
                // title Foos and identifier Main, the label becomes "Foos - Main".
                var titlePluralString = CoreResources.ProjectResources.ResourceManager.GetString($"{lookupKey}EntityTitlePlural");
                if (titlePluralString != null)
                {
                    lookupKey = titlePluralString; 
                }
                
                configurationViewDecorators.Add(new PrimaryEnterpriseViewConfigurationView(lookupKey + " - " + configurationViewIdentifier));
            }

            // A new collection is assigned and PropertyChanged is raised by hand, because the
            // auto-property setter does not notify bindings.
            PrimaryEnterpriseViewConfigurationViews = new ObservableCollectionEx<PrimaryEnterpriseViewConfigurationView>();
            PrimaryEnterpriseViewConfigurationViews.AddRange(configurationViewDecorators, false);

            OnPropertyChanged(nameof(PrimaryEnterpriseViewConfigurationViews));
        }

        public ObservableCollectionEx<PrimaryEnterpriseViewConfigurationView> PrimaryEnterpriseViewConfigurationViews { get; set; }
    }
}
