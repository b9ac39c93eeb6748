/*
 * Edits one property's placement in a transfer file template. It holds the placement as bindable
 * fields that Populate fills from a PropertyTransferTemplate and PrepareItem writes back into a
 * new import, export or send-order template. The user never sets IsMapped directly: a positive
 * Length, a Sequence above -1, or a non-empty Replace constant turns it on, and turning it off
 * clears Length, Sequence and a Replace constant through HandleUnmapping. The subtype seen in
 * Populate is remembered so that PrepareItem rebuilds the same kind. IsAssigned and IsMapped
 * together decide whether the saved item is added, updated or deleted, and CompareTo orders
 * required items first, then mapped ones, then by label.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class PropertyTransferTemplateViewModel : EntityViewModel<PropertyTransferTemplate>, IComparable<PropertyTransferTemplateViewModel>
    {
        private string _name;
        private string _label;
        private string _nonaliasedLabel;
        private bool _isRequired;
        private Color _color;
        private int _length;
        private int _startOffset;
        /// <summary>
        /// -1 means the property has no column position. The Sequence setter and HasMappedValue
        /// test against it, and PrepareItem writes it out as 0.
        /// </summary>
        private int _sequence = -1;
        private string _constantText;
        private string _mask;
        private bool _rightJustified;
        private bool _isMapped;
        private bool _isOverlapping;
        private bool _isIdentifier;
        private ImportConstantOperation _constantOperation;
        private ImportCaseOperation _caseOperation;
        private bool _isConstantReplace;
        private bool _isMappedByConstantOperation;
        /// <summary>
        /// Only Populate sets this, from the runtime type of the loaded item. Its default is
        /// Import, the first enum member, so PrepareItem on an instance that was never populated
        /// builds a PropertyImportTemplate.
        /// </summary>
        private PropertyTemplateType _propertyTemplateType;
        private bool _isMappingExceedingFileWidth;

        /// <summary>
        /// The file type is kept for IsSequenceIgnored. The Populate and PrepareItem overloads that
        /// take a type replace it.
        /// </summary>
        public PropertyTransferTemplateViewModel(TransferFileType type)
            : base()
        {
            FileType = type;
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Label
        {
            get
            {
                return _label;
            }

            set
            {
                _label = value;
                OnPropertyChanged("Label");
            }
        }

        public string NonaliasedLabel
        {
            get
            {
                return _nonaliasedLabel;
            }

            set
            {
                _nonaliasedLabel = value;
                OnPropertyChanged("NonaliasedLabel");
            }
        }

        public bool IsRequired
        {
            get
            {
                return _isRequired;
            }

            set
            {
                if (_isRequired != value)
                {
                    _isRequired = value;
                    OnPropertyChanged("IsRequired");
                }
            }
        }

        /// <summary>
        /// True only when Populate loaded an existing item whose EntityKey is above 0. Together
        /// with IsMapped it picks the action in PrepareItem.
        /// </summary>
        public bool IsAssigned { get; set; }

        public Color Color
        {
            get
            {
                return _color;
            }

            set
            {
                _color = value;
                OnPropertyChanged("Color");
            }
        }

        public int Length
        {
            get
            {
                return _length;
            }

            set
            {
                if (_length != value)
                {
                    _length = value;
                    // Length drives IsMapped directly. For example, with Sequence at 3 and Length
                    // going from 5 to 0, IsMapped turns false, HandleUnmapping runs and Sequence
                    // drops to -1 as well.
                    if (_length > 0)
                    {
                        IsMapped = true;
                    }
                    else
                    {
                        IsMapped = false;
                    }

                    OnPropertyChanged("Length");
                }
            }
        }

        public int StartOffset
        {
            get
            {
                return _startOffset;
            }

            set
            {
                if (_startOffset != value)
                {
                    _startOffset = value;
                    OnPropertyChanged("StartOffset");
                }
            }
        }

        public int Sequence
        {
            get
            {
                return _sequence;
            }

            set
            {
                // PreviousSequence is taken before the equality check, so even setting the same
                // value overwrites it and leaves it equal to the current Sequence.
                PreviousSequence = _sequence;
                if (_sequence != value)
                {
                    _sequence = value;
                    // Any position of 0 or more maps the property. Setting -1 unmaps it and runs
                    // HandleUnmapping, which also zeroes Length.
                    IsMapped = _sequence > -1;
                    OnPropertyChanged("Sequence");
                }
            }
        }

        public string ConstantText
        {
            get
            {
                return _constantText;
            }

            set
            {
                _constantText = value;
                // When the operation is Replace, the constant can map the property on its own; see
                // SetIsMappedForConstantOperation.
                SetIsMappedForConstantOperation();
                OnPropertyChanged("ConstantText");
            }
        }

        public ImportConstantOperation ConstantOperation
        {
            get
            {
                return _constantOperation;
            }

            set
            {
                if (value != _constantOperation)
                {
                    _constantOperation = value;
                    // IsConstantReplace follows the operation, and its setter re-evaluates
                    // constant mapping. Switching away from Replace can therefore unmap a property
                    // that had no Length or Sequence.
                    if (_constantOperation == ImportConstantOperation.Replace)
                    {
                        IsConstantReplace = true;
                    }
                    else
                    {
                        IsConstantReplace = false;
                    }

                    OnPropertyChanged("ConstantOperation");
                }
            }
        }

        public ImportCaseOperation CaseOperation
        {
            get
            {
                return _caseOperation;
            }

            set
            {
                if (value != _caseOperation)
                {
                    _caseOperation = value;
                    OnPropertyChanged("CaseOperation");
                }
            }
        }

        public bool IsConstantReplace
        {
            get
            {
                return _isConstantReplace;
            }

            set
            {
                if (_isConstantReplace != value)
                {
                    _isConstantReplace = value;
                    SetIsMappedForConstantOperation();
                    OnPropertyChanged("IsConstantReplace");
                }
            }
        }

        public string Mask
        {
            get
            {
                return _mask;
            }

            set
            {
                _mask = value;
                OnPropertyChanged("Mask");
            }
        }

        public bool RightJustified
        {
            get
            {
                return _rightJustified;
            }

            set
            {
                if (_rightJustified != value)
                {
                    _rightJustified = value;
                    OnPropertyChanged("RightJustified");
                }
            }
        }

        public bool IsMapped
        {
            get
            {
                return _isMapped;
            }

            set
            {
                if (_isMapped != value)
                {
                    _isMapped = value;

                    // The field is stored before HandleUnmapping runs, so the Length and Sequence
                    // setters it calls find IsMapped already false and do not start unmapping
                    // again.
                    if (!_isMapped)
                    {
                        HandleUnmapping();
                    }

                    OnPropertyChanged("IsMapped");
                }
            }
        }

        public bool HasMappedValue
        {
            get
            {
                // This counts position only, Length above 0 or Sequence above -1. A constant
                // mapping alone leaves this false.
                if (Length > 0 || Sequence > -1)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsOverlapping
        {
            get
            {
                return _isOverlapping;
            }

            set
            {
                if (_isOverlapping != value)
                {
                    _isOverlapping = value;
                    OnPropertyChanged("IsOverlapping", false, true);
                }
            }
        }

        public bool IsIdentifier
        {
            get
            {
                return _isIdentifier;
            }

            set
            {
                if (_isIdentifier != value)
                {
                    _isIdentifier = value;
                    OnPropertyChanged("IsIdentifier", false, false);
                }
            }
        }

        public bool IsMappedByConstantOperation
        {
            get
            {
                return _isMappedByConstantOperation;
            }

            set
            {
                if (_isMappedByConstantOperation != value)
                {
                    // A constant controls IsMapped only when no position mapping exists, so
                    // clearing the constant never unmaps a property that still has a Length or
                    // Sequence. IsMapped is changed before the field itself is stored.
                    if (!HasMappedValue)
                    {
                        IsMapped = value;
                    }

                    _isMappedByConstantOperation = value;
                    OnPropertyChanged("IsMappedByConstantOperation");
                }
            }
        }

        public bool IsMappingExceedingFileWidth
        {
            get
            {
                return _isMappingExceedingFileWidth;
            }

            set
            {
                if (_isMappingExceedingFileWidth != value)
                {
                    _isMappingExceedingFileWidth = value;
                    OnPropertyChanged("IsMappingExceedingFileWidth", false, true);
                }
            }
        }

        public TransferFileType FileType { get; private set; }

        public int PreviousSequence { get; private set; }

        /// <summary>
        /// Sorts required items before optional ones, and within each group mapped before unmapped.
        /// Ties fall back to comparing labels with string.CompareTo, and a null own Label or a null
        /// other compares as 0. For example, a required unmapped item sorts before an optional
        /// mapped one, because the required test comes first.
        /// </summary>
        public int CompareTo(PropertyTransferTemplateViewModel other)
        {
            if (other != null)
            {
                // Computed up front but used only when both items match on IsRequired and
                // IsMapped.
                int result = Label != null ? Label.CompareTo(other.Label) : 0;

                if (IsRequired)
                {
                    if (other.IsRequired)
                    {
                        if (IsMapped)
                        {
                            if (other.IsMapped)
                            {
                                return result;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            if (other.IsMapped)
                            {
                                return 1;
                            }
                            else
                            {
                                return result;
                            }
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (other.IsRequired)
                    {
                        return 1;
                    }
                    else
                    {
                        if (IsMapped)
                        {
                            if (other.IsMapped)
                            {
                                return result;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            if (other.IsMapped)
                            {
                                return 1;
                            }
                            else
                            {
                                return result;
                            }
                        }
                    }
                }
            }

            return 0;
        }

        public void Populate(
            PropertyTransferTemplate item,
            EntityEditState editState,
            Collection<PropertyTransferTemplate> existingEntities,
            TransferFileType type)
        {
            // FileType is set before populating so that IsSequenceIgnored inside Populate sees the
            // new type.
            FileType = type;
            Populate(item, editState, existingEntities);

            // New items always start without a sequence, whatever the file type. For existing
            // import items, Populate has already set -1 through IsSequenceIgnored, so this repeats
            // it.
            if (editState == EntityEditState.New || (editState == EntityEditState.Existing && type == TransferFileType.Import))
            {
                Sequence = -1;
            }
        }

        public void PrepareItem(ref PropertyTransferTemplate item, TransferFileType type)
        {
            // Stored first because IsSequenceIgnored reads FileType when the sequence is written.
            FileType = type;
            PrepareItem(ref item);
        }

        public override void Populate(PropertyTransferTemplate item, EntityEditState editState, Collection<PropertyTransferTemplate> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            Name = item.Name;
            Label = item.Label;
            NonaliasedLabel = item.NonaliasedLabel;
            IsRequired = item.IsRequired;
            IsIdentifier = item.IsIdentifier;
            StartOffset = item.StartOffSet;
            // Setting Length here already sets IsMapped from it, before the Sequence below is
            // applied.
            Length = item.Length;
            Mask = item.Mask;
            Color = item.Color;

            IsAssigned = editState == EntityEditState.Existing && item.EntityKey > 0;

            if (editState == EntityEditState.Existing)
            {
                Color = item.Color;
            }

            // Import files, items whose Action is Delete, and properties mapped by a constant get
            // -1 instead of the stored sequence.
            if (IsSequenceIgnored(item))
            {
                Sequence = -1;
            }
            else
            {
                Sequence = item.Sequence;
            }

            // The runtime type picks the template kind that PrepareItem will recreate.
            // ConstantOperation is set after ConstantText, so reaching Replace re-evaluates
            // constant mapping with the text already in place.
            var importTemplate = item as PropertyImportTemplate;
            if (importTemplate != null)
            {
                _propertyTemplateType = PropertyTemplateType.Import;
                ConstantText = importTemplate.ConstantText;
                ConstantOperation = importTemplate.ConstantOperation;
                CaseOperation = importTemplate.CaseOperation;
            }

            var exportTemplate = item as PropertyExportTemplate;
            if (exportTemplate != null)
            {
                _propertyTemplateType = PropertyTemplateType.Export;
                RightJustified = exportTemplate.RightJustified;
            }

            var sendOrderTemplate = item as PropertySendOrderTemplate;
            if (sendOrderTemplate != null)
            {
                _propertyTemplateType = PropertyTemplateType.SendOrder;
                RightJustified = sendOrderTemplate.RightJustified;
            }

            // Clears the unsaved-changes flag so that the values just loaded count as the
            // baseline.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref PropertyTransferTemplate item)
        {
            // A fresh item of the remembered kind replaces the caller's reference, so the instance
            // passed in is not filled. Send-order is the fallback.
            switch (_propertyTemplateType)
            {
                case PropertyTemplateType.Import:
                    item = new PropertyImportTemplate();
                    break;
                case PropertyTemplateType.Export:
                    item = new PropertyExportTemplate();
                    break;
                default:
                    item = new PropertySendOrderTemplate();
                    break;
            }

            base.PrepareItem(ref item);

            // Assigned and mapped updates; mapped but not assigned adds; assigned but not mapped
            // deletes. A property that is neither assigned nor mapped keeps whatever Action the
            // base set.
            if (IsAssigned && IsMapped)
            {
                item.Action = ActionType.Update;
            }
            else if (IsMapped && !IsAssigned)
            {
                item.Action = ActionType.Add;
            }
            else if (IsAssigned && !IsMapped)
            {
                item.Action = ActionType.Delete;
            }

            item.Name = Name;
            item.Label = Label;
            item.NonaliasedLabel = NonaliasedLabel;
            item.IsRequired = IsRequired;
            item.StartOffSet = StartOffset;
            item.Length = Length;
            item.Mask = Mask;
            item.Color = Color;

            // This runs after Action is set, so an item marked Delete always gets sequence 0.
            // Otherwise the -1 sentinel is also written as 0.
            if (IsSequenceIgnored(item))
            {
                item.Sequence = 0;
            }
            else
            {
                item.Sequence = (Sequence == -1) ? 0 : Sequence;
            }

            var importTemplate = item as PropertyImportTemplate;
            if (importTemplate != null)
            {
                importTemplate.ConstantText = ConstantText;
                importTemplate.ConstantOperation = ConstantOperation;
                importTemplate.CaseOperation = CaseOperation;
            }

            // Send-order and export templates each carry RightJustified, so each type is tested
            // separately.
            var exportTemplate = item as PropertySendOrderTemplate;
            if (exportTemplate != null)
            {
                exportTemplate.RightJustified = RightJustified;
            }

            var propertyExportTemplate = item as PropertyExportTemplate;
            if (propertyExportTemplate != null)
            {
                propertyExportTemplate.RightJustified = RightJustified;
            }

            // HandleUnmapping leaves StartOffset alone, so an unmapped property has its position
            // zeroed here.
            if (!IsMapped)
            {
                item.StartOffSet = 0;
                item.Length = 0;
            }

            HasUnsavedChanges = false;
        }

        private enum PropertyTemplateType
        {
            Import,
            Export,
            SendOrder
        }

        private void SetIsMappedForConstantOperation()
        {
            // True only for a Replace operation with a non-empty constant. For example, Replace
            // with empty or null text gives false.
            IsMappedByConstantOperation = IsConstantReplace && !string.IsNullOrEmpty(ConstantText);
        }

        private void HandleUnmapping()
        {
            // Only a Replace constant is cleared, because that is what can map the property.
            // Length and Sequence are reset after it, in that order.
            if (IsConstantReplace)
            {
                ConstantText = string.Empty;
            }

            Length = 0;
            Sequence = -1;
        }

        /// <summary>
        /// No sequence is kept for constant-mapped properties, for import files, or for items whose
        /// Action is Delete. Populate uses this to force -1, and PrepareItem uses it to force 0.
        /// </summary>
        private bool IsSequenceIgnored(PropertyTransferTemplate item)
        {
            return IsMappedByConstantOperation
                || (FileType == TransferFileType.Import)
                || item.Action == ActionType.Delete;
        }
    }
}
