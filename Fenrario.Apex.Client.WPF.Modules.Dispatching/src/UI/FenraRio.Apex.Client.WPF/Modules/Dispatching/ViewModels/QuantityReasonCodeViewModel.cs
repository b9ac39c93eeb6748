/*
 * Extends the reason-code editor for quantity reason codes with one extra value, QuantityTypes.
 * Populate copies it from the model after the base has loaded the common fields. PrepareItem
 * writes it back after the base has prepared the item.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class QuantityReasonCodeViewModel : ReasonCodeBaseViewModel<QuantityReasonCode>
    {
        private QuantityType _quantityTypes;

        public QuantityType QuantityTypes
        {
            get
            {
                return _quantityTypes;
            }
            set
            {
                // A notification is raised only on a real change, so reloading the same value
                // stays silent.
                if (_quantityTypes != value)
                {
                    _quantityTypes = value;
                    OnPropertyChanged("QuantityTypes");
                }
            }
        }

        public override void Populate(QuantityReasonCode item, Infrastructure.Presentation.Interfaces.EntityEditState editState, System.Collections.ObjectModel.Collection<QuantityReasonCode> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);
            QuantityTypes = item.QuantityTypes;
        }

        public override void PrepareItem(ref QuantityReasonCode item)
        {
            base.PrepareItem(ref item);
            item.QuantityTypes = QuantityTypes;
            // Cleared after QuantityTypes is copied, so the item now carries every edited value
            // and the editor reports itself clean.
            HasUnsavedChanges = false;
        }
    }
}
