/*
 * Returns a list of CultureInfo objects from RetrieveLocalizedCultures.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface ICultureDataService
    {
        List<CultureInfo> RetrieveLocalizedCultures();
    }
}
