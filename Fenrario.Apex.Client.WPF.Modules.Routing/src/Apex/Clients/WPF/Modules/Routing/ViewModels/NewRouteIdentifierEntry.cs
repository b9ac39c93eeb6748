/*
 * Holds one editable row for naming a built route: the proposed identifier and a choice of route
 * template and depot, all bindable in WPF. The identifier is checked against a maximum length,
 * read once from Route.IdentifierValidator; setting it also raises change notifications for the
 * two validation properties, which are computed from it. Choosing a template with a positive key
 * and a positive origin depot key that is found in AllDepotsByKey also selects that depot.
 * IsDepotEnabled is true only while no saved template is chosen. AllDepotsByKey has to be assigned
 * before SelectedTemplate for the default depot to be applied.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels
{
    public class NewRouteIdentifierEntry : INotifyPropertyChanged
    {

        /// <summary>
        /// Read once in the static constructor, so every entry uses the same limit.
        /// </summary>
        public static readonly int MaxIdentifierLength;

        static NewRouteIdentifierEntry()
        {
            MaxIdentifierLength = Route.IdentifierValidator.MaxLength;
        }
        private string _proposedIdentifier;
        public long BuiltRouteEntityKey { get; set; }
        public string BaseIdentifier { get; set; }
        public string OrderPreview { get; set; }
        public string ProposedIdentifier
        {
            get { return _proposedIdentifier; }
            set
            {
                if (_proposedIdentifier != value)
                {
                    _proposedIdentifier = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("ProposedIdentifier"));
                    // HasValidationError and ValidationErrorMessage are calculated properties driven
                    // by the length of identifier, so that changes to ProposedIdentifier must trigger
                    // their notifications as well. While their setters are non-existent, wpf still
                    // needs to receive this notification to refresh the UI state/layout
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("HasValidationError"));
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("ValidationErrorMessage"));
                }
            }
        }
        public bool HasValidationError
        {
            get
            {
                // A null or empty identifier counts as valid here. With a limit of 10, an
                // 11-character value is an error and a 10-character value is not.
                return !String.IsNullOrEmpty(ProposedIdentifier) && ProposedIdentifier.Length > MaxIdentifierLength;
            }
        }
        public string ValidationErrorMessage
        {
            get
            {
                // The message template is filled in with the limit, so the user sees the allowed
                // length.
                if (HasValidationError)
                    return String.Format(ProjectResources.RouteIdentifierTooLongMessage, MaxIdentifierLength);
                else
                    return String.Empty;
            }
        }

        // Template picker variables
        public List<RouteTemplate> AvailableTemplates { get; set; }
        private RouteTemplate _selectedTemplate;
        public RouteTemplate SelectedTemplate
        {
            get { return _selectedTemplate; }
            set
            {
                if (_selectedTemplate != value)
                {
                    _selectedTemplate = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedTemplate"));
                    // IsDepotEnabled depends on the selected template, so it must be announced
                    // with it.
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("IsDepotEnabled"));

                    Depot defaultDepot;
                    // The depot is changed only when the template points to a known origin depot;
                    // otherwise the current selection stays, including when the template is
                    // cleared.
                    if (value != null && value.EntityKey > 0 && value.OriginDepotEntityKey > 0 &&
                        AllDepotsByKey != null && AllDepotsByKey.TryGetValue(value.OriginDepotEntityKey, out defaultDepot))
                    {
                        // Set through the property so that the depot picker receives its change
                        // notification.
                        SelectedDepot = defaultDepot;
                    }
                }
            }
        }

        // Depot picker variables
        public Dictionary<long, Depot> AllDepotsByKey { get; set; }
        public List<Depot> AvailableDepots { get; set; }
        private Depot _selectedDepot;
        public Depot SelectedDepot
        {
            get { return _selectedDepot; }
            set
            {
                if (_selectedDepot != value)
                {
                    _selectedDepot = value;
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("SelectedDepot"));
                }
            }
        }
        public bool IsDepotEnabled
        {
            // A null template or one with key 0 lets the user pick any depot; any saved template
            // locks the picker.
            get { return _selectedTemplate == null || _selectedTemplate.EntityKey == 0; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
