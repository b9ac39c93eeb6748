namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    using Microsoft.Practices.Prism.UnityExtensions;
    using Microsoft.Practices.Unity;
    using WPFLocalizeExtension.Engine;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Help;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Search.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Base.MindTouch;
    using Fenrario.Base.MindTouch.Interfaces;

    /// <summary>
    /// The steps of the application's start that the other parts of the bootstrapper call: the culture, the help,
    /// the region context of the session, the canned perspectives, the search and the main menu.
    /// </summary>
    public partial class Bootstrapper : UnityBootstrapper
    {
        #region Private Methods

        /// <summary>
        /// Runs the application in the user's culture (a Gregorian calendar where the language has another).
        /// </summary>
        private void InitializeCulture()
        {
            // The preferences must be read before the culture can be built from them.
            var culturePreferences = new CulturePreferences(Container.Resolve<IClientConfigurationDataService>());
            culturePreferences.Deserialize();

            // An unknown culture name makes this constructor throw.
            var culture = new CultureInfo(culturePreferences.CultureInfo);
            // Languages listed in _languagesNotGregorian are switched to Gregorian. The Gregorian
            // calendar must be one of the culture's optional calendars, or setting it throws.
            if (_languagesNotGregorian.Contains(culture.TwoLetterISOLanguageName))
            {
                culture.DateTimeFormat.Calendar = new GregorianCalendar();
            }

            // Only this thread is switched. LocalizeDictionary makes the localized XAML bindings
            // follow the same culture.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            LocalizeDictionary.Instance.Culture = culture;
        }

        /// <summary>
        /// Registers the help: the help identifiers of the views, looked up in the MindTouch help.
        /// </summary>
        private void RegisterHelp()
        {
            // ContainerControlledLifetimeManager keeps one instance per container.
            Container.RegisterType<IMindTouchConfigurationService, MindTouchConfigurationService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IHelpManager, HelpManager>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers the canned layout perspectives that the modules add, one set per user session.
        /// </summary>
        private void RegisterCannedLayoutPerspectiveManager()
        {
            Container.RegisterTypeAsSingleton<CannedLayoutPerspectivesManager, CannedLayoutPerspectivesManager>(new UserSessionLifetimeManager());
        }

        /// <summary>
        /// Registers the search bar that the login module puts on the toolbar.
        /// </summary>
        private void RegisterSearchItems()
        {
            Container.RegisterType<SearchToolBarView, SearchToolBarView>();
        }

        /// <summary>
        /// Builds the menus and toolbars of the modules in the shell.
        /// </summary>
        private void BuildMainMenu()
        {
            _applicationCommandManager.BuildMenusAndToolbars(_shell.BarManager);
        }

        /// <summary>
        /// Enters the region context given, else the user's default one, else the first region open to the user.
        /// </summary>
        /// <exception cref="NoAccessibleRegionsException">No region is open to the user.</exception>
        private void ChangeRegionContext(SingleRegionContext regionContext, DepotContext depotContext, bool makeContextDefault)
        {
            var regionContextService = Container.Resolve<IRegionContextService>();
            var regionDataService = Container.Resolve<IRegionDataService>();

            // The order of choice is the region context given, then the user's default.
            regionContext = regionContext ?? regionContextService.DefaultRegionContext;
            // A context without a region key counts as none.
            if (regionContext == null || !regionContext.RegionEntityKey.HasValue)
            {
                if (!regionContextService.SetDefaultRegionContextToFirstAccessibleRegion(regionDataService))
                {
                    throw new NoAccessibleRegionsException();
                }

                regionContext = regionContextService.DefaultRegionContext;
                // The first accessible region is stored as the default, so it is chosen again next
                // time.
                makeContextDefault = true;
            }

            RegionContextInfo regionContextInfo = regionDataService.RetrieveRegionContextInfo(regionContext.RegionEntityKey.Value);
            // A key of zero means the server found no region open to the user.
            if (regionContextInfo == null || regionContextInfo.EntityKey == 0L)
            {
                throw new NoAccessibleRegionsException();
            }

            // The server answers with the first region open to the user when the default one no longer is.
            regionContext.RegionEntityKey = regionContextInfo.EntityKey;
            // BusinessUnitEntityKey must have a value here, or Value throws.
            SingleRegionContext.UpdateFromRegionContextInfo(regionContextInfo, regionContext.BusinessUnitEntityKey.Value);
            // Nothing here waits for its result before the context changes.
            regionContextService.RetrieveRegionsWithParentsAsync(regionDataService, Container.Resolve<IEntityCache<Region>>(), regionContextInfo.EntityKey, true);

            // Runs last, after the key has been taken from the server's answer, so the region
            // actually open to the user is entered.
            regionContextService.ChangeRegionContext(regionContext, depotContext, makeContextDefault, true);
        }

        #endregion Private Methods
    }
}
