/*
 * Backs an About dialog. The constructor sets the dialog title and makes sure a SystemInfo with
 * map data is available. When the SystemInfo resolved from the Unity container lacks a map vendor
 * version, it fetches one from the server and registers it back in the container. The read-only
 * properties fill localized format strings from the AboutView resources, with client values from
 * ApplicationInfoTool and server, translation and map values from that SystemInfo. A command shows
 * the purchased-features view in a region.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Login.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    public class AboutViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// Fixed at construction; every server, translation and map property reads from this same
        /// instance.
        /// </summary>
        private readonly SystemInfo _systemInfo;
        private const string _copyrightEndpoint = "/copyrights";
        public AboutViewModel(ITitleViewModel titleInfo, IUnityContainer container)
            : base(titleInfo)
        {
            // The title is only replaced when the running WPF application implements
            // IApplicationInfo; otherwise the title already held by TitleInfo stays as it is.
            var app = Application.Current as IApplicationInfo;
            if (app != null)
            {
                TitleInfo.Title = String.Format(AboutView.AboutTitleFormat, app.Title);
            }
            
            _systemInfo = container.Resolve<SystemInfo>();
            // Either a missing MapInfo or a MapInfo without a VendorVersion counts as incomplete
            // and triggers a server round trip during construction.
            if (_systemInfo.MapInfo?.VendorVersion == null)
            {
                var systemInfoDataService = container.Resolve<ISystemInfoDataService>();
                _systemInfo = systemInfoDataService.RetrieveServerAndMapDataInfo();
                // The fetched instance is registered with a UserSessionLifetimeManager, so later
                // resolutions of SystemInfo from this container return it. A later About dialog
                // can then skip the fetch while that registration holds.
                container.RegisterInstanceAsSingleton(_systemInfo, new UserSessionLifetimeManager());
            }
            ShowPurchasedOptions = new DelegateCommandEx(ShowPurchasedOptionsExecute, false);
        }

        public String ApplicationTitle
        {
            get
            {
                return ApplicationInfoTool.ApplicationTitle;
            }
        }

        public String Copyright
        {
            get
            {
                return ApplicationInfoTool.Copyright;
            }
        }

        public String ClientVersion 
        { 
            get 
            {
                return String.Format(AboutView.ClientVersionFormat, ApplicationInfoTool.Version, ApplicationInfoTool.BuildTypeDescription);
            }
        }

        public String ServerVersion 
        { 
            get 
            {
                // Empty strings are the fallback when no SystemInfo is held, so the format still
                // yields its label text with blank values.
                var serverVersion = String.Empty;
                var serverBuildType = String.Empty;
                if (_systemInfo != null)
                {
                    serverVersion = _systemInfo.ServerVersion;
                    serverBuildType = _systemInfo.ServerBuildType;
                }
                // The raw server build type is turned into readable text by ApplicationInfoTool,
                // the same tool that describes the client's own build type.
                return String.Format(AboutView.ServerVersionFormat, serverVersion, ApplicationInfoTool.BuildTypeDescriptionFor(serverBuildType));
            }
        }

        public string ServerTranslationVersion
        {
            get
            {
                var serverTranslationVersion = string.Empty;
                var serverTranslationRevision = string.Empty;

                if (_systemInfo != null)
                {
                    serverTranslationVersion = _systemInfo.TranslationVersion;
                    serverTranslationRevision = _systemInfo.TranslationRevision;
                }

                // Version and revision are passed as the first and second format arguments of the
                // resource string.
                return string.Format(AboutView.ServerTranslationVersionFormat, serverTranslationVersion, serverTranslationRevision);
            }
        }

        public string ClientTranslationVersion
        {
            get { return string.Format(AboutView.ClientTranslationVersionFormat, ApplicationInfoTool.TranslationVersion, ApplicationInfoTool.TranslationRevision); }
        }

        public String MapVersion 
        { 
            get 
            { 
                var mapVersion = String.Empty;
                if (_systemInfo != null)
                {
                    mapVersion = _systemInfo.MapInfo.VendorVersion;
                }
                return String.Format(AboutView.MapVersionFormat, mapVersion);
            }
        }

        public String MapVendor 
        { 
            get 
            { 
                var mapVendor = String.Empty;
                if (_systemInfo != null)
                {
                    mapVendor = _systemInfo.MapInfo.Vendor;
                }
                return String.Format(AboutView.MapVendorFormat, mapVendor);
            }
        }

        public String MapInfo 
        {
            get
            {
                var mapInfo = String.Empty;
                if (_systemInfo != null)
                {
                    mapInfo = _systemInfo.MapInfo.Description;
                }
                return String.Format(AboutView.MapInfoFormat, mapInfo);
            }
        }

        public String MapBuildDate 
        { 
            get 
            { 
                var mapBuildDate = String.Empty;
                if (_systemInfo != null)
                {
                    // ToShortDateString follows the current culture, so the build date's layout
                    // depends on the user's regional settings.
                    mapBuildDate = _systemInfo.MapInfo.BuildDateTime.ToShortDateString();
                }
                return String.Format(AboutView.MapBuildDateFormat, mapBuildDate);
            } 
        }

        public String CopyrightUrl 
        { 
            get 
            { 
                // Built by plain concatenation of the host constant and the path, with no
                // separator or encoding added.
                return ServerHostNames.BelbemexWebPage + _copyrightEndpoint; 
            } 
        }

        public bool ShowTranslationVersionInfo
        {
            // Compares only the two-letter language code, so en-US and en-GB both give false while
            // de-DE or fr-FR give true.
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName != "en"; }
        }

        #region commands
        public ICommand ShowPurchasedOptions { get; set; }
        private void ShowPurchasedOptionsExecute()
        {
            // The view is fetched through the global ServiceLocator rather than the container
            // passed to the constructor, then handed to RegionTool with a null second argument.
            RegionTool.AddView(ServiceLocator.Current.GetInstance<IPurchasedFeaturesView>(), null);
        }
        #endregion
    }
}
