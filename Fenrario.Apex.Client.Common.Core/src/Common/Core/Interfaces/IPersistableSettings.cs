/*
 * Configuration data holding a list of view settings. Generic FindOrCreateSettings lookups work
 * with or without an identifier, and an IsNew flag is kept alongside.
 */
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IPersistableSettings : IConfigurationData
    {
        List<IPersistableViewSettings> ViewSettings { get; set; }

        TViewSettings FindOrCreateSettings<TViewSettings>(string viewSettingsIdentifier) where TViewSettings : IPersistableViewSettings;

        TViewSettings FindOrCreateSettings<TViewSettings>() where TViewSettings : IPersistableViewSettings;

        bool IsNew { get; set; }
    }
}
