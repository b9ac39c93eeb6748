/*
 * Builds the list of cultures that have their own installed resources. Every culture known to .NET
 * is sorted by English name and kept only if the resource manager, asked for that culture, returns
 * a culture-name string equal to the culture's name, ignoring case. Assigning a different resource
 * manager or resource key rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Foundation
{
	/// <summary>
	/// List of cultures available for the application
	/// </summary>
	public class LocalizedCultures : List<CultureInfo>, ILocalizedCultures
	{
		private ResourceManager _resourceManager;
		private string _cultureNameResourceString;
		private const string _defaultCultureNameResourceString = "CultureName";
		/// <summary>
		/// Not settable. GetInstalledVersion always reads this key.
		/// </summary>
		private string _defaultCultureVersionResourceString = "CultureVersion";


		public LocalizedCultures(ResourceManager resourceManager, string cultureNameResourceString)
			: base()
		{
			// The fields are set directly rather than through the properties, so ResetList runs
			// only once during construction.
			_resourceManager = resourceManager;
			_cultureNameResourceString = cultureNameResourceString;
			ResetList();
		}



		public LocalizedCultures(ResourceManager resourceManager)
			: this(resourceManager, _defaultCultureNameResourceString)
		{ }

		public bool IsCultureInstalled(CultureInfo selectedCultureInfo)
		{
			string cultureName = ResourceManager.GetString(CultureNameResourceString, selectedCultureInfo);

			if (cultureName == null)
			{
				return false;
			}

			// Resource lookup falls back to parent cultures. A "fr-CA" lookup that only finds "fr"
			// resources returns "fr", which does not match, so the culture counts as not
			// installed.
			return string.Compare(cultureName, selectedCultureInfo.Name, true) == 0;
		}

		public string GetInstalledVersion(CultureInfo currentCultureInfo)
		{
			return ResourceManager.GetString(_defaultCultureVersionResourceString, currentCultureInfo);
		}

		void ResetList()
		{
			// Cleared first so that a rebuild triggered by a setter does not duplicate entries.
			Clear();

			List<CultureInfo> cultureInfoList = new List<CultureInfo>(CultureInfo.GetCultures(CultureTypes.AllCultures));
			// Entries are added in this order, so the finished list is alphabetical by English
			// name.
			cultureInfoList.Sort(delegate(CultureInfo a, CultureInfo b) { return a.EnglishName.CompareTo(b.EnglishName); });

			foreach (CultureInfo cultureInfo in cultureInfoList)
			{
				string cultureNameInResources = ResourceManager.GetString(CultureNameResourceString, CultureInfo.GetCultureInfo(cultureInfo.Name));
				if (cultureNameInResources == null)
				{
					continue;
				}

				if (string.Compare(cultureNameInResources, cultureInfo.Name, true) == 0)
				{
					Add(cultureInfo);
				}
			}
		}

		public ResourceManager ResourceManager
		{
			get { return _resourceManager; }
			set
			{
				// Assigning the same value again does not trigger a rebuild.
				if (_resourceManager != value)
				{
					_resourceManager = value;
					ResetList();
				}
			}
		}

		public string CultureNameResourceString
		{
			get { return _cultureNameResourceString; }
			set
			{
				if (_cultureNameResourceString != value)
				{
					_cultureNameResourceString = value;
					ResetList();
				}
			}
		}
	}
}
