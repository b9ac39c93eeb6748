using System;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools
{
    public static class SystemInfoTool
    {
        private const string _copyrightSymbol = "©";

        public static string MapVendorCopyright
        {
            get
            {
                // SystemInfo is resolved from the container on every read and the year comes from
                // the local clock each time, giving "© <year> <vendor>".
                var systemInfoModel = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<SystemInfo>();

                return string.Format("{0} {1} {2}", _copyrightSymbol, DateTime.Now.Year, systemInfoModel.MapInfo.Vendor);
            }
        }
    }
}
