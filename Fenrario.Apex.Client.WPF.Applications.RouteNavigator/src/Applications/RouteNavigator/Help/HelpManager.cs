/*
 * Derives help identifiers from WPF element types and shows how an identifier is mapped.
 * GetDefaultHelpIdentifier builds the identifier from the element's runtime type name.
 * ShowHelpIdentifierLookup reports that identifier's entry in a local dictionary of earlier
 * mappings and the page id from the MindTouch configuration service, in a modal dialog.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Base.MindTouch.Interfaces;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Help
{
    public class HelpManager : IHelpManager
    {
        private readonly IMindTouchConfigurationService _mindTouchConfigurationService;
        private const string _rootIdentifierPrefix = "Fenrario.Apex.Client.WPF.";
        private readonly HelpIdentifiersDictionary _oldMaps = new HelpIdentifiersDictionary();

        public HelpManager(IMindTouchConfigurationService mindTouchConfigurationService)
        {
            _mindTouchConfigurationService = mindTouchConfigurationService;
        }

        public void ShowHelpIdentifierLookup(string identifier)
        {
            string values = "Help Identifier " + identifier + Environment.NewLine;

            // An earlier mapping is reported only when the dictionary has one, and it does not
            // affect the MindTouch lookup.
            if (_oldMaps.TryGetValue(identifier, out string oldIdentifier))
            {
                values += "Was mapped to " + oldIdentifier + Environment.NewLine;
            }

            if (_mindTouchConfigurationService.TryGetPageId(identifier, out var pageId))
            {
                values += string.Format("Is mapped to {0} in MindTouch{1}", pageId, Environment.NewLine);
            }
            else
            {
                values += "Is not mapped in MindTouch";
            }

            var mboxHelpIdenfier = new HelpLookupMessageBox(values);
            mboxHelpIdenfier.ShowDialog();
        }

        public string GetDefaultHelpIdentifier(DependencyObject dependencyObject)
        {
            var type = dependencyObject.GetType();
            var typeName = type.FullName;
            // Types outside this namespace prefix get null, so callers must handle a missing
            // identifier.
            if (typeName.StartsWith(_rootIdentifierPrefix))
            {
                var name = typeName.Remove(0, _rootIdentifierPrefix.Length);
                if (type.IsGenericType)
                {
                    var genericTypes = type.GetGenericArguments().Select(t => t.Name.ToString(CultureInfo.InvariantCulture)).ToArray();
                    // Generic types swap the backtick arity suffix for short argument names, so
                    // "Views.Grid`1" over string becomes "Views.Grid<String>".
                    name = string.Format("{0}<{1}>", name.Substring(0, name.IndexOf('`')), string.Join(",", genericTypes));
                }
                return name;
            }
            return null;
        }
    }
}
