/*
 * Keeps the user's culture name and two flags as client configuration data, saved and restored
 * through the injected configuration service. The constructor seeds the name from the current
 * region's business unit defaults, or "en-US" when any link in that chain is missing, and marks it
 * as not chosen by the user. Deserialize reads the stored copy back and passes its culture name
 * through GetCultureName, which turns a neutral culture into a specific one where a mapping
 * exists. It keeps the result only if it is among the localized cultures, otherwise "en-US".
 */
using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation;
using System;
using Fenrario.Apex.Client.Common.Core.Tools;
using Microsoft.Practices.ServiceLocation;
using System.Globalization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
	public class CulturePreferences : IClientConfigurationData
	{
		IClientConfigurationDataService _clientConfigurationDataService;
		public CulturePreferences(IClientConfigurationDataService clientConfigurationDataService)
		{
			_clientConfigurationDataService = clientConfigurationDataService;

			// Each link is checked in turn because the context, its business unit and its defaults
			// may each be null.
			if (SingleRegionContext.Current != null && SingleRegionContext.Current.BusinessUnit != null && SingleRegionContext.Current.BusinessUnit.Defaults != null)
			{
				CultureInfo = SingleRegionContext.Current.BusinessUnit.Defaults.CultureName;
			}
			else
			{
				CultureInfo = "en-US";
			}
			CultureSetByUser = false;
		}

		/// <summary>
		/// Has no body, so an instance made this way starts with a null CultureInfo and both flags
		/// false.
		/// </summary>
		private CulturePreferences()
		{ }


		public string CultureInfo { get; set; }

		public bool CultureSetByUser { get; set; }

	    public bool RequiresUpdate { get; set; }

		/// <summary>
		/// GetCultureInfo throws for a name it does not know, and nothing here catches that.
		/// </summary>
		private string GetCultureName(string deserializedCultureName)
		{
			string defaultCultureName = "en-US";
			CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(deserializedCultureName);
			if (culture.IsNeutralCulture)
			{
				// The neutral culture's name is the resource key; if no entry exists, the neutral
				// culture itself goes on to the membership check.
				string cultureName = DefaultChildCultures.ResourceManager.GetString(culture.Name);
				if (!string.IsNullOrEmpty(cultureName))
				{
					culture = System.Globalization.CultureInfo.GetCultureInfo(cultureName);
				}
			}
			// Example: "de-DE" is returned unchanged when the localized set contains it, and
			// becomes "en-US" when it does not.
			if (ServiceLocator.Current.GetInstance<ILocalizedCultures>().Contains(culture))
			{
				return culture.Name;
			}
			else
			{
				return defaultCultureName;
			}
		}

		public string Identifier
		{
			get { return "CulturePreferences"; }
		}

		public long SchemaVersion
		{
			get { return 1L; }
		}

		public void Serialize()
		{
			_clientConfigurationDataService.Save(this);
		}

		public void Deserialize()
		{
			// Only the three stored values are copied; the culture name is normalized rather than
			// taken as stored.
			CulturePreferences deserializedColumnSettings = _clientConfigurationDataService.Restore(this) as CulturePreferences;

			CultureInfo = GetCultureName(deserializedColumnSettings.CultureInfo);
			CultureSetByUser = deserializedColumnSettings.CultureSetByUser;
		    RequiresUpdate = deserializedColumnSettings.RequiresUpdate;
		}
	}
}
