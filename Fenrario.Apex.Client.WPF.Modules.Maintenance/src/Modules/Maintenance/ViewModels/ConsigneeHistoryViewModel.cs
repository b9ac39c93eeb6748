/*
 * Holds the edit-form state for a consignee history entry. Populate loads the entity's consignee
 * text into a bindable property, PrepareItem writes that text back with the current UTC time, and
 * Validate checks it under the current UI culture. Both Populate and PrepareItem clear the
 * unsaved-changes flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels {
    public class ConsigneeHistoryViewModel : EntityViewModel<ConsigneeHistory> {
        private string _consignee;

        public string Consignee {
            get {
                return _consignee;
            }
            set {
                // Comparing first means that setting the same text raises no change notification.
                if (Consignee != value) {
                    _consignee = value;
                    OnPropertyChanged("Consignee");
                }
            }
        }

        public ConsigneeHistoryViewModel()
            : base(ProjectResources.ConsigneeHistoryTitle) {
        }

        public override void Populate(ConsigneeHistory item, EntityEditState editState,
            Collection<ConsigneeHistory> existingEntities) {
            base.Populate(item, editState, null);
            // A null consignee becomes an empty string, so the bound field never holds null.
            Consignee = item.Consignee ?? string.Empty;
            _lastAccessedTime = item.LastAccessedTime;
            _existingEntities = existingEntities;
            // This is cleared last, so the assignments above leave a freshly loaded form counted
            // as unchanged.
            HasUnsavedChanges = false;
        }

        private Collection<ConsigneeHistory> _existingEntities;
        private DateTime _lastAccessedTime;

        public override void PrepareItem(ref ConsigneeHistory item) {
            base.PrepareItem(ref item);
            item.Consignee = Consignee;
            // The stored time is the moment of saving, not the value loaded in Populate.
            item.LastAccessedTime = DateTime.UtcNow;
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate() {
            return ConsigneeHistory.ConsigneeValidator.Validate(Consignee, CultureInfo.CurrentUICulture);
        }
    }
}
