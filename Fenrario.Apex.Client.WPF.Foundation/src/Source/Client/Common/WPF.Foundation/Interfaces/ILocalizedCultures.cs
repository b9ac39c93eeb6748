/*
 * A list of CultureInfo values, paired with a resource manager and the name of a resource string,
 * that can also report whether a given culture is installed and which version of it is installed.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface ILocalizedCultures : IList<CultureInfo>
    {
        ResourceManager ResourceManager { get; set; }

        string CultureNameResourceString { get; set; }

        bool IsCultureInstalled(CultureInfo selectedCultureInfo);

        string GetInstalledVersion(CultureInfo currentCultureInfo);
    }
}
