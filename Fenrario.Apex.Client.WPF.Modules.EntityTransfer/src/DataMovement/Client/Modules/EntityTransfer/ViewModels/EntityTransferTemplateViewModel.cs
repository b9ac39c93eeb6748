/*
 * Backs the screen where a user builds an import, export or send-order template that maps one
 * transferable entity's properties onto a file. Choosing an entity sets
 * SelectedTransferableEntityInfo, which picks the import or export file-type list and rebuilds one
 * property row per transferable property. Rows whose names match entries in
 * AssignedPropertyTransferTemplateViewModels reuse those saved mappings. Populate loads a stored
 * template by setting FileType and the assigned list first and the entity last, because new rows
 * are built with the current file type. Validate checks names, mappings and column layout, and
 * PrepareItem writes the edited state into a new template of the matching kind.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using LengthUnit = Fenrario.Base.Measurement.LengthUnit;
using SpeedUnit = Fenrario.Base.Measurement.SpeedUnit;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// This class contains properties that a View can data bind to in the Entity Transfer Template View.
    /// </summary>
    public class EntityTransferTemplateViewModel : EntityViewModel<EntityTransferTemplate>
    {
        #region Fields

        /// <summary>
        /// Region context kept for PrepareItem, which reads the region's default time zone for
        /// import templates.
        /// </summary>
        private SingleRegionContext _regionContext;
        /// <summary>
        /// Read once in the constructor from the region context.
        /// </summary>
        private long _businessUnitEntityKey;

        private string _name;
        private string _defaultFileNameWithPath;
        private TransferableEntityInfo _selectedTransferableEntityInfo;
        private KeyValuePair<string, TransferFileType> _fileType;
        private int _ignoreFirstLines;
        private int _ignoreLastLines;
        private string _preprocessor;

        private ObservableCollection<TransferableEntityInfo> _transferableEntityInfos;
        private PropertyTransferTemplateViewModel _selectedPropertyTransferTemplateViewModel;
        private string _sheetName;
        /// <summary>
        /// Prefix of Worker properties that BuildPropertyTransferTemplateViewModels hides, compared
        /// case-insensitively, unless the user has DSD management permission.
        /// </summary>
        private string _managerTranserablePropertyName = "Dispatcher.EmailAddress";

        /// <summary>
        /// Location, name, file type and delimiter handed to file handling. Rebuilt whenever
        /// DefaultFileNameWithPath changes and again at the end of Populate.
        /// </summary>
        private EntityTransferFileParameters _fileParameters;
        private string _fileFilter;

        private bool _isFileTypeFixedLength;
        private bool _isFileTypeDelimited;
        private bool _isFileTypeExcel;

        /// <summary>
        /// Column headers and indexes read from a chosen file. GetSequence matches property labels
        /// against them when auto-mapping.
        /// </summary>
        private List<ExcelCSVColumn> _excelCSVColumns;

        /// <summary>
        /// Scratch list used while rebuilding rows, so they can be sorted before they go into the
        /// bound collection.
        /// </summary>
        private List<PropertyTransferTemplateViewModel> _propertyTransferTemplateViewModels;

        private KeyValuePair<string, char> _selectedDelimiter;
        private bool _isImportTemplate;

        /// <summary>
        /// Points at either _importFileTypes or _exportFileTypes, depending on the selected entity.
        /// </summary>
        private Dictionary<string, TransferFileType> _tranferableFileTypes;
        private Dictionary<string, TransferFileType> _importFileTypes;
        private Dictionary<string, TransferFileType> _exportFileTypes;
        private bool _doesTemplateFileExist;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EntityTransferTemplateViewModel class.
        /// </summary>
        /// <param name="titleInfo"></param>
        /// <param name="regionContext"></param>
        public EntityTransferTemplateViewModel(ITitleViewModel titleInfo, SingleRegionContext regionContext)
            : base(ProjectResources.EntityTransferTemplateTitle)
        {
            // The business unit key is read through the region context, so the context must carry
            // one when this view model is created.
            this._regionContext = regionContext;
            this._businessUnitEntityKey = this._regionContext.BusinessUnitEntityKey.Value;
            // Both collections are created here and are only cleared and refilled later, so every
            // method can use them without null checks.
            this.PropertyTransferTemplateViewModels = new ObservableCollection<PropertyTransferTemplateViewModel>();
            this.AssignedPropertyTransferTemplateViewModels = new List<PropertyTransferTemplateViewModel>();

            // Display caption mapped to the separator character, offered for delimited files.
            this.Delimiters = new Dictionary<string, char>();
            this.Delimiters.Add(ProjectResources.SemicolonCaption, ';');
            this.Delimiters.Add(ProjectResources.ColonCaption, ':');
            this.Delimiters.Add(ProjectResources.TabCaption, '\t');

            // Import and export start from the same full set of TransferFileType entries, built as
            // two separate dictionaries so that editing one leaves the other intact.
            this._importFileTypes = EnumeratorTool.GetEnumeratorDictionary<TransferFileType>(false, false, false);
            this._exportFileTypes = EnumeratorTool.GetEnumeratorDictionary<TransferFileType>(false, false, false);
            // Export cannot target Excel, so its entry is removed by key. Single throws unless
            // exactly one entry has the Excel value.
            this._exportFileTypes.Remove(this._exportFileTypes.Single(kvp => kvp.Value == TransferFileType.Excel).Key);
            // Until an entity is selected, the import list is offered.
            this.TransferableFileTypes = this._importFileTypes;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Name of the Entity Transfer Template.
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set
            {
                // Raises a change only when the text differs, so setting the same name again does
                // nothing.
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Path and File Name for the Entity Transfer Template.  This path
        /// is a default value used when importing and exporting data using the Entity Transfer
        /// Template.
        /// </summary>
        public string DefaultFileNameWithPath
        {
            get { return this._defaultFileNameWithPath; }
            set
            {
                // Only a real change rebuilds state, because the steps below discard the loaded
                // column headers and replace the file parameters.
                if (this._defaultFileNameWithPath != value)
                {
                    this._defaultFileNameWithPath = value;
                    this.OnPropertyChanged("DefaultFileNameWithPath");

                    if (this.ExcelCSVColumns != null)
                    {
                        // Headers read from the previous file no longer apply to the new path, so
                        // they are dropped before any new auto-mapping.
                        this.ExcelCSVColumns.Clear();
                    }

                    if (!string.IsNullOrEmpty(this.DefaultFileNameWithPath))
                    {
                        // Refreshes the assigned list from the rows currently marked as mapped,
                        // before the parameters carry this template along.
                        this.BuildAssignedProperties();
                        // Splits the path, for example a directory with orders.csv into FilePath
                        // as that directory and FileName orders.csv. The current FileType and
                        // SelectedDelimiter values are used as they stand at this moment, even if
                        // they are still defaults.
                        this.FileParameters = new EntityTransferFileParameters
                        {
                            FilePath = Path.GetDirectoryName(this.DefaultFileNameWithPath),
                            FileName = Path.GetFileName(this.DefaultFileNameWithPath),
                            FileType = this.FileType.Value,
                            Delimiter = this.SelectedDelimiter.Value,
                            CurrentTemplate = this
                        };
                    }
                    else
                    {
                        // An empty or null path still leaves a non-null parameters object behind.
                        this.FileParameters = new EntityTransferFileParameters();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Sheet Name.  This is used only for EntityImportTemplate objects used to import data
        /// from Excel files.
        /// </summary>
        public string SheetName
        {
            get { return this._sheetName; }
            set
            {
                // A null value is ignored, so a template without a sheet name keeps whatever sheet
                // name was set before.
                if (value != null)
                {
                    if (this._sheetName != value)
                    {
                        this._sheetName = value;
                        this.OnPropertyChanged("SheetName", true, false);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Number of lines that should be ignored at the beginning of the file.
        /// </summary>
        public int IgnoreFirstLines
        {
            get { return this._ignoreFirstLines; }
            set
            {
                if (this._ignoreFirstLines != value)
                {
                    this._ignoreFirstLines = value;
                    this.OnPropertyChanged("IgnoreFirstLines");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Number of lines that should be ignored at the end of the file.
        /// </summary>
        public int IgnoreLastLines
        {
            get { return this._ignoreLastLines; }
            set
            {
                if (this._ignoreLastLines != value)
                {
                    this._ignoreLastLines = value;
                    this.OnPropertyChanged("IgnoreLastLines");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Preprocessor string.
        /// </summary>
        public string Preprocessor
        {
            get { return this._preprocessor; }
            set
            {
                if (this._preprocessor != value)
                {
                    this._preprocessor = value;
                    this.OnPropertyChanged("Preprocessor");
                }
            }
        }

        /// <summary>
        /// Gets or sets the TransferableEntityInfos which provide the list of Transferable
        /// Entities a user can apply mappings to.
        /// </summary>
        public ObservableCollection<TransferableEntityInfo> TransferableEntityInfos
        {
            get
            {
                return this._transferableEntityInfos;
            }
            set
            {
                this._transferableEntityInfos = value;
                this.OnPropertyChanged("TransferableEntityInfos");
            }
        }

        /// <summary>
        /// Gets or sets the TransferableEntityInfo that is currently selected.
        /// </summary>
        public TransferableEntityInfo SelectedTransferableEntityInfo
        {
            get
            {
                return this._selectedTransferableEntityInfo;
            }

            set
            {
                // The field is set before the branches below, so the rebuild at the end always
                // sees the new selection, including null.
                this._selectedTransferableEntityInfo = value;
                if (this._selectedTransferableEntityInfo != null)
                {
                    // Choosing an entity renames the template after that entity.
                    this.Name = this._selectedTransferableEntityInfo.Name;

                    // The entity decides whether the template imports or exports, and so which
                    // file-type list the view offers. The current FileType is not changed here.
                    if(this._selectedTransferableEntityInfo.IsImportTemplate)
                    {
                        this.IsImportTemplate = true;
                        this.TransferableFileTypes = this._importFileTypes;
                    }
                    else
                    {
                        this.IsImportTemplate = false;
                        this.TransferableFileTypes = this._exportFileTypes;
                    }
                }

                // Runs for null too: the rows are then cleared and none are rebuilt.
                this.BuildPropertyTransferTemplateViewModels(this._selectedTransferableEntityInfo);
                this.OnPropertyChanged("SelectedTransferableEntityInfo");
            }
        }

        /// <summary>
        /// Gets or sets list of the PropertyTransferTemplateViewModels.  These represent all of
        /// the properties that can be mapped to an external file.  The properties returned
        /// dependent on the TransferableEntityInfo selected.
        /// </summary>
        public ObservableCollection<PropertyTransferTemplateViewModel> PropertyTransferTemplateViewModels { get; set; }

        /// <summary>
        /// Gets or sets the PropertyTransferTemplateViewModel that is currently selected.
        /// </summary>
        public PropertyTransferTemplateViewModel SelectedPropertyTransferTemplateViewModel
        {
            get { return this._selectedPropertyTransferTemplateViewModel; }
            set
            {
                // Null selections are ignored, so a row always stays selected once one has been
                // chosen.
                if (value != null)
                {
                    if (this._selectedPropertyTransferTemplateViewModel != value)
                    {
                        this._selectedPropertyTransferTemplateViewModel = value;
                        this.OnPropertyChanged("SelectedPropertyTransferTemplateViewModel", false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the TransferFileType for the file containing data to import.  This value
        /// determines how the file named in the FileFullPath property will be parsed.
        /// </summary>
        public KeyValuePair<string, TransferFileType> FileType
        {
            get { return this._fileType; }
            set
            {
                // Always stored and announced, even when the value is unchanged.
                this._fileType = value;
                // A default KeyValuePair has a null Key. In that case the three type flags and the
                // filter keep their previous values.
                if (this._fileType.Key != null)
                {
                    // Exactly one of the three flags becomes true for FixedLength, Delimited or
                    // Excel. For CSV all three become false.
                    this.IsFileTypeFixedLength = this._fileType.Value == TransferFileType.FixedLength;
                    this.IsFileTypeDelimited = this._fileType.Value == TransferFileType.Delimited;
                    this.IsFileTypeExcel = this._fileType.Value == TransferFileType.Excel;

                    this.FileFilter = this.GetFileFilter(this._fileType.Value);
                }

                this.OnPropertyChanged("FileType");
            }
        }

        /// <summary>
        /// Determines if the FileType is FixedLength or not.
        /// </summary>
        public bool IsFileTypeFixedLength
        {
            get { return this._isFileTypeFixedLength; }
            set
            {
                if (this._isFileTypeFixedLength != value)
                {
                    this._isFileTypeFixedLength = value;
                    this.OnPropertyChanged("IsFileTypeFixedLength", false, false);
                    // AllowAutoMap depends on this flag, so bindings to it are refreshed too.
                    this.OnPropertyChanged("AllowAutoMap", false, false);
                }
            }
        }

        /// <summary>
        /// Determines if the FileType is Delimited or not.
        /// </summary>
        public bool IsFileTypeDelimited
        {
            get { return this._isFileTypeDelimited; }
            set
            {
                if (this._isFileTypeDelimited != value)
                {
                    this._isFileTypeDelimited = value;
                    this.OnPropertyChanged("IsFileTypeDelimited", false, false);
                }
            }
        }

        /// <summary>
        /// Determines if the FileType is Excel or not.
        /// </summary>
        public bool IsFileTypeExcel
        {
            get { return this._isFileTypeExcel; }
            set
            {
                if (this._isFileTypeExcel != value)
                {
                    this._isFileTypeExcel = value;
                    this.OnPropertyChanged("IsFileTypeExcel", false, false);
                }
            }
        }

        /// <summary>
        /// Gets or sets a dynamic generated file filter.
        /// </summary>
        public string FileFilter
        {
            get { return this._fileFilter; }
            set
            {
                if (this._fileFilter != value)
                {
                    this._fileFilter = value;
                    this.OnPropertyChanged("FileFilter", false, false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the EntityTransferFileParameters.
        /// </summary>
        public EntityTransferFileParameters FileParameters
        {
            get { return this._fileParameters; }
            set
            {
                // A null value keeps the previous parameters, but the change notification is still
                // raised.
                if (value != null)
                {
                    this._fileParameters = value;
                }

                this.OnPropertyChanged("FileParameters");
            }
        }

        /// <summary>
        /// Determines if the Entity Transfer Template contains data for an Import Template.  If this
        /// value is false, then the Entity Transfer Template contains an Export Template.
        /// </summary>
        public bool IsImportTemplate
        {
            get { return this._isImportTemplate; }
            set
            {
                // Also refreshes AllowAutoMap, which depends on this value.
                this._isImportTemplate = value;
                this.OnPropertyChanged("IsImportTemplate");
                this.OnPropertyChanged("AllowAutoMap");
            }
        }

        /// <summary>
        /// Gets or sets the list of Delimiters.
        /// </summary>
        public Dictionary<string, char> Delimiters { get; set; }

        /// <summary>
        /// Gets or sets the current Delimiter selection.
        /// </summary>
        public KeyValuePair<string, char> SelectedDelimiter
        {
            get { return this._selectedDelimiter; }
            set
            {
                // Stored without an equality check. Populate may set it to a default pair with a
                // null key when no delimiter matches.
                this._selectedDelimiter = value;
                this.OnPropertyChanged("SelectedDelimiter");
            }
        }

        /// <summary>
        /// Gets or sets a dictionary of TransferFileType items that map the dispaly string
        /// to the enumeration vlaue.
        /// </summary>
        public Dictionary<string, TransferFileType> TransferableFileTypes
        {
            get
            {
                return this._tranferableFileTypes;
            }
            set
            {
                // Replaced as a whole dictionary reference, so the view sees either the full
                // import list or the export list without Excel.
                this._tranferableFileTypes = value;
                this.OnPropertyChanged("TransferableFileTypes", false, false);
            }
        }

        /// <summary>
        /// Gets or sets a dictionary of different display units the user can select for
        /// export values of distance-related data.
        /// </summary>
        public Dictionary<string, DistanceUnit> DistanceUnits { get; set; }

        /// <summary>
        /// Gets or sets a dictionary of different display units the user can select for
        /// export values of length-related data.
        /// </summary>
        public Dictionary<string, LengthUnit> LengthUnits { get; set; }

        /// <summary>
        /// Gets or sets a dictionary of different display units the user can select for
        /// export values of speed-related data.
        /// </summary>
        public Dictionary<string, SpeedUnit> SpeedUnits { get; set; }

        /// <summary>
        /// Gets or sets a dictionary of different display units the user can select for
        /// export values of weght-related data.
        /// </summary>
        public Dictionary<string, WeightUnit> WeightUnits { get; set; }

        /// <summary>
        /// Gets or sets a list of Excel Column letters.
        /// </summary>
        public List<ExcelCSVColumn> ExcelCSVColumns
        {
            get { return this._excelCSVColumns; }
            set
            {
                // Null is ignored, so once headers exist the property cannot be cleared this way.
                // DefaultFileNameWithPath clears the list in place instead.
                if (value != null)
                {
                    this._excelCSVColumns = value;
                    this.OnPropertyChanged("ExcelCSVColumns", false, false);
                }
            }
        }

        /// <summary>
        /// Gets or sets a List of PropertyTransferTemplateViewModel that are currently assigned.
        /// </summary>
        public List<PropertyTransferTemplateViewModel> AssignedPropertyTransferTemplateViewModels { get; set; }

        /// <summary>
        /// Gets whether the Entity Transfer Template has any Mapped Properties.
        /// </summary>
        public bool HasMappedProperties
        {
            get
            {
                // Stops at the first mapped row. With no rows the result is false.
                foreach (PropertyTransferTemplateViewModel pvm in this.PropertyTransferTemplateViewModels)
                {
                    if (pvm.IsMapped)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool DoesTemplateFileExist
        {
            get { return this._doesTemplateFileExist; }
            set
            {
                if(this._doesTemplateFileExist != value)
                {
                    this._doesTemplateFileExist = value;
                    this.OnPropertyChanged("DoesTemplateFileExist", false, false);
                }
            }
        }

        public bool AllowAutoMap
        {
            get
            {
                // True only for import templates whose file type is not fixed length. For example,
                // an import from a delimited file allows auto-mapping, while an import from a
                // fixed-length file or any export does not.
                return !this.IsFileTypeFixedLength && this.IsImportTemplate;
            }
        }

        #endregion

        #region Methods

        public void ApplyAutoMapping()
        {
            // The assigned list is rebuilt from scratch, so only rows matched in this pass end up
            // in it.
            this.AssignedPropertyTransferTemplateViewModels.Clear();

            foreach (PropertyTransferTemplateViewModel pvm in this.PropertyTransferTemplateViewModels)
            {
                // -1 means no column found, the same value GetSequence returns when nothing
                // matches.
                int sequence = -1;
                if (!string.IsNullOrEmpty(pvm.Label))
                {
                    // Matching ignores case and spaces. For example, the header "Order Number"
                    // matches the label "order number" and also the name "OrderNumber".
                    sequence = this.GetSequence(pvm.Label);
                }

                //if we didn't find that sequence check the nonaliased
                if (sequence < 0 && !string.IsNullOrEmpty(pvm.NonaliasedLabel))
                {
                    sequence = this.GetSequence(pvm.NonaliasedLabel);
                }

                //if we still didn't find it check the Name
                if (sequence < 0)
                {
                    sequence = this.GetSequence(pvm.Name);
                }

                // A row whose labels and name match no header keeps its previous Sequence and is
                // left out of the assigned list. Matched rows take the column index as their
                // Sequence.
                if (sequence > -1)
                {
                    pvm.Sequence = sequence;
                    this.AssignedPropertyTransferTemplateViewModels.Add(pvm);
                }
            }
        }

        public void BuildAssignedProperties()
        {
            // Recomputed from IsMapped instead of being adjusted incrementally, so removed or
            // unmapped rows cannot linger.
            this.AssignedPropertyTransferTemplateViewModels.Clear();
            this.AssignedPropertyTransferTemplateViewModels.AddRange(this.PropertyTransferTemplateViewModels.Where(pvm => pvm.IsMapped));
            this.OnPropertyChanged("AssignedPropertyTransferTemplateViewModels", false, false);
        }

        public void ResetPropertyMappings()
        {
            foreach (PropertyTransferTemplateViewModel pvm in this.PropertyTransferTemplateViewModels)
            {
                // -1 is the no-column value that ApplyAutoMapping and GetSequence also use.
                pvm.IsMapped = false;
                pvm.Sequence = -1;
            }

            // After this, BuildPropertyTransferTemplateViewModels finds no saved mapping to reuse
            // for any property.
            this.AssignedPropertyTransferTemplateViewModels.Clear();
        }

        private MeasurementOptions GetMeasurementOptions()
        {
            // A new options object is filled from the four units current when PrepareItem runs.
            // These units are stored with an import template.
            MeasurementOptions options = new MeasurementOptions()
            {
                DistanceUnit = SingleRegionContext.CurrentMeasurementOptions.DistanceUnit,
                LengthUnit = SingleRegionContext.CurrentMeasurementOptions.LengthUnit,
                SpeedUnit = SingleRegionContext.CurrentMeasurementOptions.SpeedUnit,
                WeightUnit = SingleRegionContext.CurrentMeasurementOptions.WeightUnit
            };

            return options;
        }

        private string GetFileFilter(TransferFileType importFileType)
        {
            // Gives the file dialog a filter string for the chosen type. Any enum value not listed
            // falls through to an empty string.
            switch (importFileType)
            {
                case TransferFileType.CSV:
                    return ProjectResources.CSVFilesFilterValue;

                case TransferFileType.Delimited:
                    return ProjectResources.DelimitedFileFilterValue;

                case TransferFileType.Excel:
                    return ProjectResources.ExcelFileFilterValue;

                case TransferFileType.FixedLength:
                    return ProjectResources.FixedLengthFileFilterValue;

                default:
                    return string.Empty;
            }
        }

        private void BuildPropertyTransferTemplateViewModels(TransferableEntityInfo transferableEntityInfo)
        {
            // The bound collection is cleared in place rather than replaced. It is an
            // auto-property with no change notification, so the view only sees updates made to
            // this same instance.
            this.PropertyTransferTemplateViewModels.Clear();
            // Child view models are cleared alongside the rows, so each rebuilt row is registered
            // as a child exactly once.
            base.ClearChildViewModels();

            if (transferableEntityInfo != null)
            {
                this._propertyTransferTemplateViewModels = new List<PropertyTransferTemplateViewModel>();

                TransferablePropertyInfo[] transferablePropertyInfos = transferableEntityInfo.Properties;
                foreach (TransferablePropertyInfo transferablePropertyInfo in transferablePropertyInfos)
                {
                    // Looks up a saved mapping by property name. Assigned entries whose names
                    // match none of the entity's properties get no row.
                    PropertyTransferTemplateViewModel pvm = this.AssignedPropertyTransferTemplateViewModels.Find(pt => pt.Name == transferablePropertyInfo.Name);

                    // Hides Worker properties starting with the manager prefix from users without
                    // DSD management permission.
                    if (transferableEntityInfo.Name == "Worker" && transferablePropertyInfo.Name.StartsWith(this._managerTranserablePropertyName, StringComparison.OrdinalIgnoreCase) && !UserPermissions.HasDSDManagement)
                    {
                        continue;
                    }

                    // Any property whose name contains "DSDRole" is hidden from users without DSD
                    // permission.
                    if (transferablePropertyInfo.Name.Contains("DSDRole"))
                    {
                        if (!UserPermissions.HasDSD)
                        {
                            continue;
                        }
                    }

                    if (pvm == null)
                    {
                        PropertyTransferTemplate propertyTransferTemplate = null;
                        // The send-order check comes first, so an entity flagged both as
                        // send-order and as import gets a send-order row here.
                        if (transferableEntityInfo.IsSendOrderTemplate)
                        {
                            propertyTransferTemplate = new PropertySendOrderTemplate()
                            {
                                Name = transferablePropertyInfo.Name,
                                Label = transferablePropertyInfo.Label,
                                Color = Color.ChooseRandomColor(null),
                                IsRequired = transferablePropertyInfo.IsRequired,
                                IsIdentifier = transferablePropertyInfo.IsIdentifier
                            };
                        }
                        else if (transferableEntityInfo.IsImportTemplate)
                        {
                            // New import rows start with both operations set to keep values
                            // unchanged, except that identifier properties default to uppercasing.
                            propertyTransferTemplate = new PropertyImportTemplate()
                            {
                                Name = transferablePropertyInfo.Name,
                                Label = transferablePropertyInfo.Label,
                                NonaliasedLabel = transferablePropertyInfo.NonaliasedLabel,
                                IsRequired = transferablePropertyInfo.IsRequired,
                                Color = Color.ChooseRandomColor(null),
                                IsIdentifier = transferablePropertyInfo.IsIdentifier,
                                ConstantOperation = ImportConstantOperation.KeepExisting,
                                CaseOperation = transferablePropertyInfo.IsIdentifier ? ImportCaseOperation.Uppercase : ImportCaseOperation.KeepExisting
                            };
                        }
                        else
                        {
                            propertyTransferTemplate = new PropertyExportTemplate()
                            {
                                Name = transferablePropertyInfo.Name,
                                Label = transferablePropertyInfo.Label,
                                Color = Color.ChooseRandomColor(null),
                                IsRequired = transferablePropertyInfo.IsRequired,
                                IsIdentifier = transferablePropertyInfo.IsIdentifier
                            };
                        }

                        // Built as a new row using the current FileType, so FileType must already
                        // hold the intended value before an entity is selected.
                        pvm = this.GetPropertyTransferTemplateViewModel(propertyTransferTemplate, EntityEditState.New);
                    }
                    else
                    {
                        // A reused row keeps its saved mapping but takes its labels and flags from
                        // the entity's current property info.
                        pvm.Label = transferablePropertyInfo.Label;
                        pvm.NonaliasedLabel = transferablePropertyInfo.NonaliasedLabel;
                        pvm.IsRequired = transferablePropertyInfo.IsRequired;
                        pvm.IsIdentifier = transferablePropertyInfo.IsIdentifier;
                        // Identifiers are forced to uppercase even when a saved mapping held
                        // another case operation. Non-identifiers keep the saved one.
                        if (pvm.IsIdentifier)
                        {
                            pvm.CaseOperation = ImportCaseOperation.Uppercase;
                        }
                    }

                    this._propertyTransferTemplateViewModels.Add(pvm);
                    base.AddChild(pvm);
                }

                // Sorted with PropertyTransferTemplateViewModel's own comparison before the rows
                // are exposed, so the view gets them in that order.
                this._propertyTransferTemplateViewModels.Sort();

                this._propertyTransferTemplateViewModels.ForEach(p => this.PropertyTransferTemplateViewModels.Add(p));

                // An entity with no visible properties leaves the previous selection in place,
                // because the selection setter ignores null.
                if (this.PropertyTransferTemplateViewModels.Count > 0)
                {
                    this.SelectedPropertyTransferTemplateViewModel = this.PropertyTransferTemplateViewModels[0];
                }
            }
        }

        private int GetSequence(string propertyName)
        {
            // Without loaded headers every lookup returns -1, so ApplyAutoMapping assigns nothing.
            if (this.ExcelCSVColumns != null)
            {
                // Both sides are uppercased and stripped of spaces. For example, header "Ship
                // Date" and name "ShipDate" both become "SHIPDATE". When several headers match,
                // Find returns the first one.
                var column = this.ExcelCSVColumns.Find(c => c.Header.ToUpper().Replace(" ", string.Empty) == propertyName.ToUpper().Replace(" ", string.Empty));
                if (column != null)
                {
                    return column.Index;
                }
            }

            return -1;
        }

        private PropertyTransferTemplate[] GetPropertyTransferTemplatesWithValue()
        {
            // Rows count as having a value when they are either mapped or assigned. Each is
            // converted into a template using the current file type.
            return this.PropertyTransferTemplateViewModels
                .Where(pi => pi.IsMapped || pi.IsAssigned)
                .Select(GetPropertyTransferTemplate)
                .ToArray();
        }

        private bool PropertiesWithValueOverlap()
        {
            // True when any mapped or assigned row reports an overlap. Validate applies this to
            // export templates only.
            return this.PropertyTransferTemplateViewModels
                .Count(pi => (pi.IsMapped || pi.IsAssigned) && pi.IsOverlapping) > 0;
        }

        private IEnumerable<PropertyTransferTemplateViewModel> GetAllPropertiesWhereValueExceedsFileWidth()
        {
            // Lazily evaluated. Validate materializes it once and uses the first offending row's
            // label in its warning.
            return this.PropertyTransferTemplateViewModels.Where(pi => (pi.IsMapped || pi.IsAssigned) && pi.IsMappingExceedingFileWidth);
        }

        private PropertyTransferTemplateViewModel GetPropertyTransferTemplateViewModel(
            PropertyTransferTemplate propertyTransferTemplate,
            EntityEditState state)
        {
            // The file type goes to both the constructor and Populate, so rows built before
            // FileType is set get the default enum value.
            var propertyTransferTemplateViewModel =
                new PropertyTransferTemplateViewModel(this.FileType.Value);
            propertyTransferTemplateViewModel.Populate(
                propertyTransferTemplate,
                state,
                null,
                this.FileType.Value);

            return propertyTransferTemplateViewModel;
        }

        private PropertyTransferTemplate GetPropertyTransferTemplate(
            PropertyTransferTemplateViewModel propertyTransferTemplateViewModel)
        {
            // A fresh instance is passed by reference, so the row's PrepareItem may fill it or
            // replace it with another template type.
            var propertyTransferTemplate = new PropertyTransferTemplate();
            propertyTransferTemplateViewModel.PrepareItem(ref propertyTransferTemplate, this.FileType.Value);

            return propertyTransferTemplate;
        }

        private void ModifyTransferFields(string oldTransferField, string newTransferField)
        {
            // Renames an assigned mapping from the old property name to the new one, so stored
            // templates match the current property names.
            var modifiedTransferField = this.AssignedPropertyTransferTemplateViewModels.FirstOrDefault(p =>
                p.Name == oldTransferField);
            var existingTransferField = !string.IsNullOrEmpty(newTransferField) ? this.AssignedPropertyTransferTemplateViewModels.FirstOrDefault(p => p.Name == newTransferField) : null;

            // For example, Day becomes Days when no Days entry exists yet. If an empty new name is
            // given, or no entry has the old name, nothing changes.
            if (modifiedTransferField != null && existingTransferField == null && !string.IsNullOrEmpty(newTransferField))
            {
                modifiedTransferField.Name = newTransferField;
            }
            else if (modifiedTransferField != null && existingTransferField != null)
            {
                // When both names are present, the old entry is dropped, leaving a single mapping
                // under the new name.
                this.AssignedPropertyTransferTemplateViewModels.Remove(modifiedTransferField);
            }
        }

        #endregion
        #region IEditableViewModel Implementation

        /// <summary>
        /// Validate the current item.
        /// </summary>
        /// <returns>A ValidationResult that indicates if the current item is valid.</returns>
        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and the first failure is returned. The name is checked
            // first, then the default file name.
            ValidationResult result = EntityTransferTemplate.NameValidator.Validate(this.Name, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = EntityTransferTemplate.DefaultFileNameValidator.Validate(this.DefaultFileNameWithPath, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            if (this.PropertyTransferTemplateViewModels != null)
            {
                // A required property left unmapped is reported before the case where nothing at
                // all is mapped.
                if (this.PropertyTransferTemplateViewModels.Any(pvm => pvm.IsRequired && !pvm.IsMapped))
                {
                    result = new ValidationResult(false, ProjectResources.MappingRequiredForRequiredPropertyCaption);
                }
                else if (!this.PropertyTransferTemplateViewModels.Any(pvm => pvm.IsMapped))
                {
                    result = new ValidationResult(false, ProjectResources.MappingRequiredErrorCaption);
                }
                else
                {
                    result = new ValidationResult(true, null);
                }

                if (!result.IsValid)
                {
                    return result;
                }

            }

            // Export templates fail validation when any mapped or assigned column overlaps
            // another.
            if (!this.IsImportTemplate && this.PropertiesWithValueOverlap())
            {
                result = new ValidationResult(false, ProjectResources.PropertiesOverlapErrorCaption);
                if (!result.IsValid)
                {
                    return result;
                }
            }

            var propertiesWithValuesExceedingFileWidthResult = this.GetAllPropertiesWhereValueExceedsFileWidth().ToList();
            if (propertiesWithValuesExceedingFileWidthResult.Any())
            {
                // Columns wider than the file give a valid result with a warning naming the first
                // such property. Unless a later check fails, this result is what Validate returns.
                result = new ValidationResult(true, string.Format(ProjectResources.PropertiesExceedFileWidthWarningCaption, propertiesWithValuesExceedingFileWidthResult.First().Label));
                if (!result.IsValid)
                {
                    return result;
                }
            }

            // For export templates, all line-item columns must come after every other mapped
            // column.
            if (!this.IsImportTemplate && this.PropertyTransferTemplateViewModels != null)
            {
                Func<PropertyTransferTemplateViewModel, PropertyTransferTemplateViewModel, bool> comparer;
                PropertyTransferTemplateViewModel firstLineItemProperty;
                var lineItemViewModels =
                    this.PropertyTransferTemplateViewModels.Where(vm => vm.Name.StartsWith("LineItem") && vm.IsMapped).ToList();
                if (this.FileType.Value == TransferFileType.FixedLength)
                {
                    // Fixed-length files order columns by StartOffset. If no line-item property is
                    // mapped, FirstOrDefault never evaluates Min and returns null, so the check
                    // below is skipped.
                    firstLineItemProperty =
                        lineItemViewModels.FirstOrDefault(
                            livm =>
                                livm.StartOffset ==
                                lineItemViewModels.Min(vm => vm.StartOffset));
                    comparer = (vm, first) => vm.StartOffset > first.StartOffset;
                }
                else
                {
                    // Other file types order columns by Sequence. For example, with
                    // LineItem.Quantity at 3 and LineItem.SKU at 4, the first line item is
                    // Quantity at 3.
                    firstLineItemProperty =
                        lineItemViewModels.FirstOrDefault(
                            livm =>
                                livm.Sequence ==
                                lineItemViewModels.Min(vm => vm.Sequence));
                    comparer = (vm, first) => vm.Sequence > first.Sequence;
                }

                if (firstLineItemProperty != null)
                {
                    var propertyListAfterLineItems =
                        this.PropertyTransferTemplateViewModels.Where(vm => !vm.Name.StartsWith("LineItem") && vm.IsMapped)
                            .ToList();
                    // Continuing the example, OrderNumber at 1 passes, but CustomerName at 5 comes
                    // after the first line item and fails validation.
                    if (propertyListAfterLineItems.Any(vm => comparer(vm, firstLineItemProperty)))
                    {
                        return new ValidationResult(false,
                            ProjectResources.NoFieldsAfterLineItemsMessage);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Populates the view model.
        /// </summary>
        /// <param name="item">Entity Transfer Template item.</param>
        /// <param name="editState">Edit state.</param>
        /// <param name="existingEntities">Existing Tranfer Templates that 
        /// are passed in to determine the tranferable entites available to be edited.</param>
        public override void Populate(EntityTransferTemplate item, EntityEditState editState, Collection<EntityTransferTemplate> existingEntities)
        {
            // The existing entities are used only below for filtering, not passed to the base.
            base.Populate(item, editState, null);

            this.Name = item.Name;
            // Runs the path setter's side effects. The file parameters it builds are replaced near
            // the end of this method, once FileType and delimiter are known.
            this.DefaultFileNameWithPath = item.FileNameWithPath;
            this.Preprocessor = item.Preprocessor;

            // Entities are offered sorted by client label.
            this.TransferableEntityInfos = new ObservableCollection<TransferableEntityInfo>(
                EntityTransferTemplate.TransferableEntityInfos.OrderBy(tei => tei.ClientLabel));

            var sendOrderTransferableEntityInfo = this.TransferableEntityInfos.FirstOrDefault(el => el.Name == "OBD2DiagnosticTroubleCode");
            var maintenanceInfoEntityInfo = this.TransferableEntityInfos.FirstOrDefault(el => el.Name == "EquipmentMaintenancePlan");
            // Carrier, OBD2DiagnosticTroubleCode and EquipmentMaintenancePlan are never offered,
            // whatever the edit state.
            var carrierInfo = this.TransferableEntityInfos.FirstOrDefault(info => string.Equals(info.Name, "Carrier", StringComparison.OrdinalIgnoreCase));
            if (carrierInfo != null)
            {
                this.TransferableEntityInfos.Remove(carrierInfo);
            }

            if (sendOrderTransferableEntityInfo != null)
            {
                this.TransferableEntityInfos.Remove(sendOrderTransferableEntityInfo);
            }

            if (maintenanceInfoEntityInfo != null)
            {
                this.TransferableEntityInfos.Remove(maintenanceInfoEntityInfo);
            }

            // Unless editing an existing mapping, entities that already have a template are
            // removed, so each entity gets at most one template. Removal relies on the
            // collection's equality check for the info objects.
            if (editState != EntityEditState.EditingWithMappings)
            {
                if (existingEntities != null && existingEntities.Count > 0)
                {
                    foreach (EntityTransferTemplate etVM in existingEntities)
                    {
                        this.TransferableEntityInfos.Remove(etVM.TransferableEntityInfo);
                    }
                }

                var entitiesToRemove = new List<string>();

                // Business units that do not use line items are not offered the LineItem and
                // DepotSKU entities.
                if (!SingleRegionContext.Current.BusinessUnit.UseLineItems)
                {
                    entitiesToRemove.Add("LineItem");
                    entitiesToRemove.Add("DepotSKU");
                }

                foreach (var entityToRemove in entitiesToRemove)
                {
                    var transferableEntityInfo = this.TransferableEntityInfos.FirstOrDefault(el => el.Name == entityToRemove);
                    if (transferableEntityInfo != null)
                    {
                        this.TransferableEntityInfos.Remove(transferableEntityInfo);
                    }
                }
            }

            if (editState == EntityEditState.New)
            {
                // New templates select FixedLength first. The assignment from item.FileType below
                // then decides the final value.
                this.FileType = this.TransferableFileTypes.First(ft => ft.Value == TransferFileType.FixedLength);
            }

            // Defaults to the first delimiter, so non-delimited templates still carry a delimiter
            // value into the file parameters.
            this.SelectedDelimiter = this.Delimiters.First();

            // TransferableFileTypes is still the list set before this load, because the entity is
            // selected only at the end. First throws if item.FileType is missing from that list.
            this.FileType = this.TransferableFileTypes.First(ft => ft.Value == item.FileType);
            if(item.FileType ==  TransferFileType.Delimited)
            {
             // If no delimiter has the stored character, the result is a default pair with a null
             // key and a '\0' value.
             this.SelectedDelimiter = this.Delimiters.FirstOrDefault(d => d.Value == item.Delimiter);
            }

            EntityImportTemplate importTemplate = item as EntityImportTemplate;
            if (importTemplate != null)
            {
                this.SheetName = importTemplate.SheetName;
                this.IgnoreFirstLines = importTemplate.IgnoreFirstLines;
                this.IgnoreLastLines = importTemplate.IgnoreLastLines;
            }

            // Saved mappings are loaded before the entity is selected, so
            // BuildPropertyTransferTemplateViewModels can find and reuse them by property name.
            this.AssignedPropertyTransferTemplateViewModels.Clear();
            if (item.Properties != null)
            {
                foreach (PropertyTransferTemplate propertyTransferTemplate in item.Properties)
                {
                    this.AssignedPropertyTransferTemplateViewModels.Add(
                        this.GetPropertyTransferTemplateViewModel(
                        propertyTransferTemplate,
                        EntityEditState.EditingWithMappings));
                }

                if (item.Name == "ServiceLocation")
                {
                    //This is needed for backwards compatability with Exports before the new view of Service Location and Service Location Category
                    var locationCategoryIdProp = this.AssignedPropertyTransferTemplateViewModels.FirstOrDefault(p => p.Name == "ServiceLocationCategory.Identifier");
                    if (locationCategoryIdProp != null)
                    {
                        // Renames the stored property so it matches the current property name and
                        // joins its row.
                        locationCategoryIdProp.Name = "LocationCategory.Identifier";
                    }
                }

                //Handling backward compatibility for the transferable Day property
                if (item.Name == "ImportStrategicRoutedSolutionInfo")
                {
                    this.ModifyTransferFields("Day", "Days");
                }

                if(item.Name == "ServiceLocationCategory")
                {
                    // Changes the name on the passed-in model itself.
                    item.Name = "LocationCategory";
                }
            }

            // The path and name come from the item's separate default fields, and the file type
            // and delimiter from the values settled above.
            this.FileParameters = new EntityTransferFileParameters
            {
                FilePath = item.DefaultFilePath,
                FileName = item.DefaultFileName,
                FileType = this.FileType.Value,
                Delimiter = this.SelectedDelimiter.Value,
                CurrentTemplate = this
            };

            // Set last: this renames the template after the entity, chooses import or export,
            // swaps the file-type list and builds the rows from the saved mappings.
            this.SelectedTransferableEntityInfo = item.TransferableEntityInfo;

            // Cleared after all the setters above have run, so a freshly loaded template counts as
            // unchanged.
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the view model to be persisted.
        /// </summary>
        /// <param name="item">Entity Transfer Template item.</param>
        public override void PrepareItem(ref EntityTransferTemplate item)
        {
            // Requires an entity to be selected. The passed item is always replaced by a new
            // template of the selected kind, and the import check comes before the send-order
            // check.
            if (this.SelectedTransferableEntityInfo.IsImportTemplate)
            {
                item = new EntityImportTemplate();
            }
            else if (this.SelectedTransferableEntityInfo.IsSendOrderTemplate)
            {
                item = new EntitySendOrderTemplate();
            }
            else
            {
                item = new EntityExportTemplate();
            }

            // Runs after the replacement, so the base fills the new instance.
            base.PrepareItem(ref item);

            item.Name = this.Name;
            // The file name and path come from FileParameters, not from DefaultFileNameWithPath.
            item.DefaultFileName = this.FileParameters.FileName;
            item.DefaultFilePath = this.FileParameters.FilePath;
            item.Preprocessor = this.Preprocessor;
            item.TransferableEntityInfo = this.SelectedTransferableEntityInfo;
            // Only mapped or assigned rows are saved.
            item.Properties = this.GetPropertyTransferTemplatesWithValue();
            item.FileType = this.FileType.Value;

            if (item.FileType == TransferFileType.Delimited)
            {
                // The delimiter is written only for delimited files.
                item.Delimiter = this.SelectedDelimiter.Value;
            }

            if (this.FileType.Value == TransferFileType.FixedLength)
            {
                // Validate orders fixed-length columns by StartOffset, and every saved property's
                // Sequence is set to 0 here.
                foreach (var pt in item.Properties)
                {
                    pt.Sequence = 0;
                }
            }

            EntityImportTemplate importTemplate = item as EntityImportTemplate;
            if (importTemplate != null)
            {
                // Import templates record the region's default time zone and the measurement units
                // current at save time, along with the sheet and line-skipping settings.
                importTemplate.TimeZone = this._regionContext.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
                importTemplate.MeasurementOptions = this.GetMeasurementOptions();
                importTemplate.SheetName = this.SheetName;
                importTemplate.IgnoreFirstLines = this.IgnoreFirstLines;
                importTemplate.IgnoreLastLines = this.IgnoreLastLines;
            }

            // Cleared after the template is written, so the view model no longer reports unsaved
            // changes.
            this.HasUnsavedChanges = false;
        }

        #endregion
    }
}
