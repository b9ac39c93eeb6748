/*
 * Shows help for an identifier and derives a default identifier from a WPF dependency object.
 */
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface IHelpManager
    {
        void ShowHelpIdentifierLookup(string identifier);

        string GetDefaultHelpIdentifier(DependencyObject dependencyObject);
    }
}
