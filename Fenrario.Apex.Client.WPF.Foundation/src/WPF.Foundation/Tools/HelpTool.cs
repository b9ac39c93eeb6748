using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Base.MindTouch.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Finds the help identifiers of the views and opens their help: the help manager names them, the MindTouch
    /// service holds the help pages.
    /// </summary>
    public static class HelpTool
    {
        private const char _helpIdentifierDelimiter = ';';

        /// <summary>
        /// The help identifier that a view has when none is set on it.
        /// </summary>
        public static string GetDefaultHelpIdentifier(DependencyObject dependencyObject)
        {
            return ServiceLocator.Current.GetInstance<IHelpManager>().GetDefaultHelpIdentifier(dependencyObject);
        }

        /// <summary>
        /// The help identifier of the element, or of its nearest parent that has one and allows help.
        /// </summary>
        public static string FindHelpIdentifier(DependencyObject element)
        {
            for (DependencyObject current = element; current != null; current = GetParent(current))
            {
                var helpAware = current as IHelpAware;
                if (helpAware != null && helpAware.AllowHelp && !string.IsNullOrEmpty(helpAware.HelpIdentifier))
                {
                    return helpAware.HelpIdentifier;
                }
            }

            return null;
        }

        /// <summary>
        /// Shows the user which help topic a help identifier leads to.
        /// </summary>
        public static void ShowHelpIdentifier(string helpIdentifier)
        {
            ServiceLocator.Current.GetInstance<IHelpManager>().ShowHelpIdentifierLookup(helpIdentifier);
        }

        /// <summary>
        /// Opens the help page of a help identifier (the first of several), or the help root when there is none.
        /// </summary>
        public static void LaunchHelp(string helpIdentifier)
        {
            string identifier = (helpIdentifier ?? string.Empty)
                .Split(_helpIdentifierDelimiter)
                .Select(id => id.Trim())
                .FirstOrDefault(id => id.Length > 0);

            var mindTouchService = ServiceLocator.Current.GetInstance<IMindTouchService>();
            ThreadHelper.RunInBackground(() =>
            {
                Uri helpUri = mindTouchService.GetHelpUri(identifier).Result;
                Process.Start(helpUri.ToString());
            });
        }

        /// <summary>
        /// Opens the help root.
        /// </summary>
        public static void LaunchHelpTopics()
        {
            LaunchHelp(null);
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element is Visual)
            {
                return VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element);
            }

            return LogicalTreeHelper.GetParent(element);
        }
    }
}
