using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Data;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    /// <summary>
    /// This class defines the Entity Transfer Grid Control
    /// </summary>
    public class EntityTransferGridControl : GridControl
    {
        #region Private / Protected Fields / Properties

        /// <summary>
        /// Gets or sets a value indicating whether the control is currently in Design Mode
        /// </summary>
        private bool _inDesignMode;

        /// <summary>
        /// Gets or sets a value indicating whether the file warning messages should be suppressed
        /// </summary>
        protected bool SuppressFileWarnings { get; set; }

        /// <summary>
        /// Gets or sets the Fixed Width File
        /// </summary>
        private FixedWidthFile _fixedWidthFile;

        /// <summary>
        /// Gets or sets the Excel CSV File
        /// </summary>
        private ExcelCSVFile _excelCSVFile;

        /// <summary>
        /// The Custom Logger
        /// </summary>
        private ICustomLogger _logger;

        /// <summary>
        /// The User Message Service
        /// </summary>
        private IUserMessageService _userMessageService;
        #endregion

        #region Public Fields / Properties - Used In Binding

        /// <summary>
        /// The oes template file exist property
        /// </summary>
        public static readonly DependencyProperty DoesTemplateFileExistProperty =
          DependencyProperty.Register("DoesTemplateFileExist", typeof(bool), typeof(EntityTransferGridControl));

        /// <summary>
        /// The file parameters property
        /// </summary>
        public static readonly DependencyProperty FileParametersProperty =
            DependencyProperty.Register("FileParameters", typeof(EntityTransferFileParameters), typeof(EntityTransferGridControl),
              new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, FileParametersPropertyChanged));

        /// <summary>
        /// The data element view model property
        /// </summary>
        public static readonly DependencyProperty PropertyTransferTemplateViewModelProperty =
            DependencyProperty.Register("PropertyTransferTemplateViewModel", typeof(PropertyTransferTemplateViewModel), typeof(EntityTransferGridControl),
            new PropertyMetadata(PropertyTransferTemplateViewModelPropertyChanged));

        /// <summary>
        /// The TransferableEntityTypeInfo property
        /// </summary>
        public static readonly DependencyProperty TransferableEntityInfoProperty =
          DependencyProperty.Register("TransferableEntityInfo", typeof(TransferableEntityInfo), typeof(EntityTransferGridControl),
          new PropertyMetadata(TransferableEntityInfoPropertyChanged));

        /// <summary>
        /// The text display size property
        /// </summary>
        public static readonly DependencyProperty TextDisplaySizeProperty =
          DependencyProperty.Register("TextDisplaySize", typeof(double), typeof(EntityTransferGridControl));

        /// <summary>
        /// The index display size property
        /// </summary>
        public static readonly DependencyProperty IndexDisplaySizeProperty =
          DependencyProperty.Register("IndexDisplaySize", typeof(double), typeof(EntityTransferGridControl));

        /// <summary>
        /// The ruler display size property
        /// </summary>
        public static readonly DependencyProperty RulerSizeProperty =
          DependencyProperty.Register("RulerSize", typeof(double), typeof(EntityTransferGridControl));

        /// <summary>
        /// The text brush property
        /// </summary>
        public static readonly DependencyProperty TextBrushProperty =
          DependencyProperty.Register("TextBrush", typeof(Brush), typeof(EntityTransferGridControl));

        /// <summary>
        /// The ruler brush property
        /// </summary>
        public static readonly DependencyProperty RulerBrushProperty =
          DependencyProperty.Register("RulerBrush", typeof(Brush), typeof(EntityTransferGridControl));

        /// <summary>
        /// The index brush property
        /// </summary>
        public static readonly DependencyProperty IndexBrushProperty =
                 DependencyProperty.Register("IndexBrush", typeof(Brush), typeof(EntityTransferGridControl));

        /// <summary>
        /// The allow highlight overlap property
        /// </summary>
        public static readonly DependencyProperty AllowHighlightOverlapProperty =
                 DependencyProperty.Register("AllowHighlightOverlap", typeof(bool), typeof(EntityTransferGridControl));

        /// <summary>
        /// The file name property
        /// </summary>
        public static readonly DependencyProperty FileNameProperty =
          DependencyProperty.Register("FileName", typeof(string), typeof(EntityTransferGridControl));

        /// <summary>
        /// The file path property
        /// </summary>
        public static readonly DependencyProperty FilePathProperty =
          DependencyProperty.Register("FilePath", typeof(string), typeof(EntityTransferGridControl));

        /// <summary>
        /// The excel sheet names property
        /// </summary>
        public static readonly DependencyProperty ExcelSheetNamesProperty =
            DependencyProperty.Register("ExcelSheetNames", typeof(ObservableCollection<string>), typeof(EntityTransferGridControl));

        /// <summary>
        /// The active excel sheet name property
        /// </summary>
        public static readonly DependencyProperty ActiveExcelSheetNameProperty =
          DependencyProperty.Register("ActiveExcelSheetName", typeof(string), typeof(EntityTransferGridControl), new PropertyMetadata(ActiveExcelSheetNamePropertyChanged));

        /// <summary>
        /// The excel CSV columns property
        /// </summary>
        public static readonly DependencyProperty ExcelCSVColumnsProperty =
               DependencyProperty.Register("ExcelCSVColumns", typeof(List<ExcelCSVColumn>), typeof(EntityTransferGridControl));

        /// <summary>
        /// The assigned properties for transfer property
        /// </summary>
        public static readonly DependencyProperty AssignedPropertiesProperty =
                DependencyProperty.Register("AssignedProperties", typeof(List<PropertyTransferTemplateViewModel>), typeof(EntityTransferGridControl));

        /// <summary>
        /// The has highlight overlaps property.
        /// </summary>
        public static readonly DependencyProperty HasHighlightOverlapsProperty =
            DependencyProperty.Register("HasHighlightOverlaps", typeof(bool), typeof(EntityTransferGridControl));

        /// <summary>
        /// Whether a template file is loaded in the grid
        /// </summary>
        public bool DoesTemplateFileExist
        {
            get { return (bool)GetValue(DoesTemplateFileExistProperty); }
            set
            {
                SetValue(DoesTemplateFileExistProperty, value);
            }
        }

        /// <summary>
        /// The FileParameters
        /// </summary>
        public EntityTransferFileParameters FileParameters
        {
            get { return GetValue(FileParametersProperty) as EntityTransferFileParameters; }
            set
            {
                SetValue(FileParametersProperty, value);
            }
        }

        /// <summary>
        /// The PropertyTransferTemplateViewModel used for assigning Template tags to columns in a file
        /// </summary>
        public PropertyTransferTemplateViewModel PropertyTransferTemplateViewModel
        {
            get { return GetValue(PropertyTransferTemplateViewModelProperty) as PropertyTransferTemplateViewModel; }
            set
            {
                SetValue(PropertyTransferTemplateViewModelProperty, value);
            }
        }

        /// <summary>
        /// The TransferableEntityInfo for the Transfer File. This is used to determine if we are in an EntityTransfer or ExportTemplate context
        /// </summary>
        public TransferableEntityInfo TransferableEntityInfo
        {
            get { return GetValue(TransferableEntityInfoProperty) as TransferableEntityInfo; }
            set
            {
                SetValue(TransferableEntityInfoProperty, value);
            }
        }

        /// <summary>
        /// The font size of text displayed in the grid
        /// </summary>
        public double TextDisplaySize
        {
            get { return (double)GetValue(TextDisplaySizeProperty); }
            set
            {
                SetValue(TextDisplaySizeProperty, value);
            }
        }

        /// <summary>
        /// The index display size
        /// </summary>
        public double IndexDisplaySize
        {
            get { return (double)GetValue(IndexDisplaySizeProperty); }
            set
            {
                SetValue(IndexDisplaySizeProperty, value);
            }
        }

        /// <summary>
        /// The ruler display size
        /// </summary>
        public double RulerSize
        {
            get { return (double)GetValue(RulerSizeProperty); }
            set
            {
                SetValue(RulerSizeProperty, value);
            }
        }

        /// <summary>
        /// The font Brush of text displayed in the grid
        /// </summary>
        public Brush TextBrush
        {
            get { return (Brush)GetValue(TextBrushProperty); }
            set
            {
                SetValue(TextBrushProperty, value);
            }
        }

        /// <summary>
        /// The ruler Brush of text displayed in the grid
        /// </summary>
        public Brush RulerBrush
        {
            get { return (Brush)GetValue(RulerBrushProperty); }
            set
            {
                SetValue(RulerBrushProperty, value);
            }
        }

        /// <summary>
        /// The index Brush of text displayed in the grid
        /// </summary>
        public Brush IndexBrush
        {
            get { return (Brush)GetValue(IndexBrushProperty); }
            set
            {
                SetValue(IndexBrushProperty, value);
            }
        }

        /// <summary>
        /// Determines whether your highlighters can overlap
        /// </summary>
        public bool AllowHighlightOverlap
        {
            get { return (bool)GetValue(AllowHighlightOverlapProperty); }
            set
            {
                SetValue(AllowHighlightOverlapProperty, value);
            }
        }

        /// <summary>
        /// The file name that associated with the grid
        /// </summary>
        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set
            {
                SetValue(FileNameProperty, value);
            }
        }

        /// <summary>
        /// The file path that associated with the grid
        /// </summary>
        public string FilePath
        {
            get { return (string)GetValue(FilePathProperty); }
            set
            {
                SetValue(FilePathProperty, value);
            }
        }

        /// <summary>
        /// The list of excel sheet names
        /// </summary>
        public ObservableCollection<string> ExcelSheetNames
        {
            get { return GetValue(ExcelSheetNamesProperty) as ObservableCollection<string>; }
            set
            {
                SetValue(ExcelSheetNamesProperty, value);
            }
        }

        /// <summary>
        /// The name of excel sheet active on the grid
        /// </summary>
        public string ActiveExcelSheetName
        {
            get { return (string)GetValue(ActiveExcelSheetNameProperty); }
            set
            {
                SetValue(ActiveExcelSheetNameProperty, value);
            }
        }

        /// <summary>
        /// The Excel CSV columns selected on the grid
        /// </summary>
        public List<ExcelCSVColumn> ExcelCSVColumns
        {
            get { return GetValue(ExcelCSVColumnsProperty) as List<ExcelCSVColumn>; }
            set
            {
                SetValue(ExcelCSVColumnsProperty, value);
            }
        }

        /// <summary>
        /// The assigned properties assigned for a given file
        /// </summary>
        public List<PropertyTransferTemplateViewModel> AssignedProperties
        {
            get { return GetValue(AssignedPropertiesProperty) as List<PropertyTransferTemplateViewModel>; }
            set
            {
                SetValue(AssignedPropertiesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can overlap highlight].
        /// </summary>
        public bool HasHighlightOverlaps
        {
            get { return (bool)GetValue(HasHighlightOverlapsProperty); }
            set
            {
                SetValue(HasHighlightOverlapsProperty, value);
            }
        }

        /// <summary>
        /// The updated value for Horizontal Gap
        /// </summary>
        public double HorizontalScrollBarHeight { get; set; }

        /// <summary>
        /// The updated value for Vertical Gap
        /// </summary>
        public double VerticalScrollBarWidth { get; set; }

        /// <summary>
        /// The Entity Transfer Grid Header Control
        /// </summary>
        public EntityTransferGridHeaderControl HeaderControl { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The EntityTransferGridControl constructor - sets up the grid for display
        /// </summary>
        public EntityTransferGridControl()
        {
            // In the designer no services are resolved, so _logger and _userMessageService stay
            // null there.
            _inDesignMode = DesignerProperties.GetIsInDesignMode(this);
            // Warnings start suppressed and are switched on only when a TransferableEntityInfo
            // that is not an export template is assigned.
            SuppressFileWarnings = true;

            // The grid only displays file content. Moving, sorting, grouping, filtering, resizing
            // and editing are all turned off, and the grid menu is swallowed in View_ShowGridMenu.
            var tableView = new ScrollableTableView()
            {
                AllowDateTimeGroupIntervalMenu = false,
                AllowMoveColumnToDropArea = false,
                AllowColumnMoving = false,
                AllowDrop = false,
                AllowColumnFiltering = false,
                AllowFilterEditor = false,
                AllowGrouping = false,
                AllowSorting = false,
                AllowResizing = false,
                ShowAutoFilterRow = false,
                ShowGroupedColumns = false,
                ShowGroupPanel = false,
                ShowTotalSummary = false,
                AllowEditing = false,
                RowStyle = null
            };

            tableView.AllowBestFit = true;
            // Best fit measures at most the first 15 rows.
            tableView.BestFitMaxRowCount = 15;
            tableView.AllowHorizontalScrollingVirtualization = false;//不设置会触发虚拟滚动模式，无法全部获取内容。除非有项暴露接口，获取所有数据
            View = tableView;
            View.ShowGridMenu += View_ShowGridMenu;

            if (!_inDesignMode)
            {
                _logger = CommonServiceLocator.ServiceLocator.Current.GetInstance<ICustomLogger>();
                _logger.SetLoggerName(this.GetType());
                _userMessageService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IUserMessageService>();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The read file method - reads the Grid's file type and calls the type specific file reading method
        /// </summary>
        public void LoadFile()
        {
            // A null FileParameters leaves the grid untouched. An empty file name clears the items
            // but builds no new columns.
            if (FileParameters != null)
            {
                this.ResetItemsSource();

                if (!string.IsNullOrEmpty(FileParameters.FileName))
                {
                    // The current display font size and brush are copied into the parameters
                    // before the file is read, so the readers use them.
                    this.FileParameters.FontSize = this.TextDisplaySize;
                    this.FileParameters.Brush = this.TextBrush;
                    // Every file type other than FixedLength is read as Excel/CSV.
                    if (this.FileParameters.FileType == TransferFileType.FixedLength)
                    {
                        this.LoadFixedWidthFile();
                    }
                    else
                    {
                        this.LoadExcelCSVFile();
                    }
                }
            }
        }

        /// <summary>
        /// Redraws any manually draw lines from the adorner
        /// Ex: During a column reordering, the lines will not be drawn correctly
        /// Call this method after the column has been reordered
        /// </summary>
        public void RedrawAdornerHighlighter()
        {
            if (HeaderControl != null && HeaderControl.HeaderAdorner != null)
            {
                HeaderControl.HeaderAdorner.ReDraw();
            };
        }

        /// <summary>
        /// Applies a new Auto Map to the grid - redraws existing highlights
        /// </summary>
        public void ApplyAutoMap()
        {
            if (HeaderControl != null && HeaderControl.HeaderAdorner != null)
            {
                HeaderControl.HeaderAdorner.DrawExistingHighlighters();
            }
        }

        /// <summary>
        /// The reset method
        /// </summary>
        public void Reset(ResetType type = ResetType.All)
        {
            // The adorner is cleared first, then the items, then the columns.
            this.ClearAdorner(type);
            this.ResetItemsSource();
            this.ClearColumns();
        }

        /// <summary>
        /// Allow users to update the value at a given cell
        /// </summary>
        /// <param name="sequence">The index of the column - often associated with the property sequence mapped in the adorner</param>
        /// <param name="value">The value that needs to be updated</param>
        public void UpdateSendOrderHeaderData(int sequence, string value)
        {
            // This works only on a loaded Excel/CSV file. SingleOrDefault throws if two sheets
            // share the active name. The value is written to the first data row, so sequence must
            // be a valid column index of that row.
            ExcelSheet sheet = this._excelCSVFile.Sheets.SingleOrDefault(s => s.Name == ActiveExcelSheetName);
            if (sheet == null)
            {
                return;
            }

            sheet.Data.Rows[0][sequence] = value;
        }

        /// <summary>
        /// Logs and reports a file exception, then resets the grid visuals
        /// </summary>
        private void HandleFileException(Exception e)
        {
            // The three branches differ only in their message. The error is always logged, it is
            // shown only when warnings are not suppressed, and only a visual reset follows.
            string message;
            if (e is FileNotFoundException)
            {
                message = string.Format(ProjectResources.FullFilePathNotFoundErrorFormat, Path.Combine(this.FileParameters.FilePath, this.FileParameters.FileName));
                _logger.LogError(message, e, false);
                if (!this.SuppressFileWarnings)
                {
                    _userMessageService.ShowErrorMessage(message, ProjectResources.FileErrorTitle, null);
                }
                this.Reset(ResetType.VisualOnly);
            }
            else if (e is DirectoryNotFoundException)
            {
                message = string.Format(ProjectResources.DirectoryNotFoundErrorFormat, this.FileParameters.FilePath);
                _logger.LogError(message, e, false);
                if (!this.SuppressFileWarnings)
                {
                    _userMessageService.ShowErrorMessage(message, ProjectResources.FileErrorTitle, null);
                }
                this.Reset(ResetType.VisualOnly);
            }
            else
            {
                message = string.Format(ProjectResources.GeneralFileErrorFormat, this.FileParameters.FilePath, this.FileParameters.FileName, this.FileParameters.FileType.ToString());
                _logger.LogError(message, e, false);
                if (!this.SuppressFileWarnings)
                {
                    _userMessageService.ShowErrorMessage(message, ProjectResources.FileErrorTitle, null);
                }
                this.Reset(ResetType.VisualOnly);
            }
        }

        /// <summary>
        /// Retrieves the ScrollBar Actual Measurements for Width and Height
        /// </summary>
        private void SetScrollBarMeasurements()
        {
            // Both parts are looked up by template name. When a part is not found, for example
            // before the template has been applied, 17 is used instead of a measured size.
            FrameworkElement scrollPresenter = DevExpress.Xpf.Core.Native.LayoutHelper.FindElementByName(this, "PART_HorizontalScrollBar");
            FrameworkElement scrollBoxHorizontal = DevExpress.Xpf.Core.Native.LayoutHelper.FindElementByName(this, "PART_VerticalScrollBar");
            if (scrollPresenter != null)
            {
                HorizontalScrollBarHeight = scrollPresenter.ActualHeight;
            }
            else
            {
                HorizontalScrollBarHeight = 17d; // Default Value
            }

            if (scrollBoxHorizontal != null)
            {
                VerticalScrollBarWidth = scrollBoxHorizontal.ActualWidth;
            }
            else
            {
                VerticalScrollBarWidth = 17d; // Default Value
            }
        }

        /// <summary>
        /// Resets the old file index to start a fresh parsing of a file
        /// </summary>
        private void ResetItemsSource()
        {
            // The fixed-width file is emptied and dropped. The Excel/CSV file object is kept but
            // loses all its sheets, so sheet lookups on it find nothing until the next load.
            if (this._fixedWidthFile != null)
            {
                _fixedWidthFile.Lines.Clear();
                _fixedWidthFile = null;
            }

            if (this._excelCSVFile != null)
            {
                if (ExcelSheetNames != null)
                {
                    ExcelSheetNames.Clear();
                }
                // An empty name is not null, so the change handler still fires when the old name
                // was non-null. LoadActiveExcelSheet then returns at once because the name is
                // empty.
                ActiveExcelSheetName = string.Empty;
                _excelCSVFile.Sheets.ForEach(sheet => { sheet.Clear(); });
                _excelCSVFile.Sheets.Clear();
            }
            this.SetScrollBarMeasurements();
            // Setting this to null goes through OnItemsSourceChanged, which sets
            // DoesTemplateFileExist to false.
            this.ItemsSource = null;
        }

        /// <summary>
        /// Clears the Highlighter Adorner and removes it from the layer
        /// </summary>
        /// <param name="type">The Reset Type - allows users to specify what to reset and how</param>
        private void ClearAdorner(ResetType type)
        {
            // The adorner is removed from the layer only when exactly one adorner is on the
            // element. If there are none or several, the layer is left as it is.
            if (HeaderControl != null && HeaderControl.HeaderAdorner != null)
            {
                HeaderControl.HeaderAdorner.Reset(type);
                HeaderControl.HeaderAdorner.CleanUp();

                // The constructor always installs a ScrollableTableView, so this cast relies on
                // View not being replaced.
                AdornerLayer aLayer = AdornerLayer.GetAdornerLayer((this.View as ScrollableTableView).ScrollPresenter);
                if (aLayer != null)
                {
                    Adorner[] adorners = aLayer.GetAdorners(HeaderControl.HeaderAdorner.AdornedElement);
                    if (adorners != null && adorners.Length == 1)
                    {
                        aLayer.Remove(adorners[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the columns in the grid and empties the header
        /// </summary>
        private void ClearColumns()
        {
            foreach (var col in this.Columns)
            {
                col.Header = null;
            }
            this.Columns.Clear();
        }

        /// <summary>
        /// Reads the file and populates the Grid for fixed width
        /// </summary>
        private void LoadFixedWidthFile()
        {
            // The wait indicator lasts until the end of the using block. Header settings are
            // applied first to whatever header control is current.
            using (new ApplicationWaitService())
            {
                AssignFixedWidthHeaderControlProperties();

                try
                {
                    this._fixedWidthFile = new FixedWidthFile(this.FileParameters);
                }
                catch (Exception e)
                {
                    HandleFileException(e);
                }

                // If reading failed, an empty header column is still built from Line.Empty. If the
                // file has no lines, no column is built and ItemsSource stays null.
                if (_fixedWidthFile == null)
                {
                    PopulateFixedWidthDataColumn(Line.Empty);
                }
                else if (_fixedWidthFile.Lines.Count > 0)
                {
                    // The longest line drives the header and the column width. Find returns the
                    // first of equally long lines. For example, with lengths 10, 25 and 25, the
                    // first 25-character line is used.
                    int maxLength = _fixedWidthFile.Lines.Max(l => l.LineDetail.Length);
                    Line maxLengthLine = _fixedWidthFile.Lines.Find(l => l.LineDetail.Length == maxLength);
                    PopulateFixedWidthDataColumn(maxLengthLine);

                    this.ItemsSource = _fixedWidthFile.Lines;
                }
            }
        }

        /// <summary>
        ///  Reads the file and populates the Grid for excel and/or csv
        /// </summary>
        private void LoadExcelCSVFile()
        {
            // A fresh collection replaces the bound one on every load. If reading fails, the
            // collection stays empty.
            this.ExcelSheetNames = new ObservableCollection<string>();
            try
            {
                _excelCSVFile = new ExcelCSVFile(this.FileParameters);
            }
            catch (Exception ex)
            {
                HandleFileException(ex);
                return;
            }

            //populate the sheet names
            _excelCSVFile.Sheets.ForEach(s => { ExcelSheetNames.Add(s.Name); });

            // A sheet name that is already set is kept. The change handler ignores a change from
            // null, so on a first load the explicit call below is what loads the sheet.
            if (string.IsNullOrEmpty(this.ActiveExcelSheetName) && ExcelSheetNames.Count > 0)
            {
                this.ActiveExcelSheetName = ExcelSheetNames[0];
            }

            LoadActiveExcelSheet();
        }
        
        /// <summary>
        /// Loads the currently active Excel Sheet
        /// </summary>
        private void LoadActiveExcelSheet()
        {
            // Nothing happens without a loaded file or a sheet name, or when no sheet has that
            // name.
            if (_excelCSVFile != null && !string.IsNullOrEmpty(this.ActiveExcelSheetName))
            {
                try
                {
                    using (new ApplicationWaitService())
                    {
                        var sheet = this._excelCSVFile.Sheets.Find(s => s.Name == this.ActiveExcelSheetName);
                        if (sheet != null)
                        {
                            // The columns are rebuilt before the data is bound. Each column's
                            // FieldName must match a column of sheet.Data for its cells to show
                            // values.
                            this.ExcelCSVColumns = sheet.Columns;
                            PopulateExcelDataColumn(sheet.Columns);
                            this.ItemsSource = sheet.Data.DefaultView;
                            if (this.Columns.Count > 0)
                            {
                                // HeaderControl keeps an instance built with this grid. The
                                // template below creates its own instance whenever the header
                                // renders, using the same font, size, caption and brush.
                                HeaderControl = new ExcelCSVHeaderControl(this) { HeaderText = this.Columns[0].HeaderCaption.ToString(), Font = ((System.Windows.Media.FontFamily)this.GetValue(Control.FontFamilyProperty)).Source, FontSize = (double)this.GetValue(Control.FontSizeProperty), Brush = System.Windows.Media.Brushes.Black };

                                FrameworkElementFactory visualTree = new FrameworkElementFactory(typeof(ExcelCSVHeaderControl));
                                visualTree.SetValue(Control.FontSizeProperty, (double)this.GetValue(Control.FontSizeProperty));
                                visualTree.SetValue(ExcelCSVHeaderControl.FontProperty, ((System.Windows.Media.FontFamily)this.GetValue(Control.FontFamilyProperty)).Source);
                                visualTree.SetValue(ExcelCSVHeaderControl.HeaderTextProperty, this.Columns[0].HeaderCaption.ToString());
                                visualTree.SetValue(ExcelCSVHeaderControl.BrushProperty, System.Windows.Media.Brushes.Black);
                                DataTemplate template = new DataTemplate()
                                {
                                    VisualTree = visualTree
                                };
                                this.Columns[0].HeaderTemplate = template;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Sheet load errors are always shown, whatever SuppressFileWarnings says, and
                    // the grid is not reset afterwards.
                    string message = string.Format(ProjectResources.FailedToOpenExcelSheetFormat, FileParameters.FilePath, FileParameters.FileName);
                    _logger.LogError(message, ex, false);
                    _userMessageService.ShowErrorMessage(message, null, null);
                }
            }
        }

        /// <summary>
        /// Assigns the values to the header control that have been set by the user
        /// </summary>
        private void AssignFixedWidthHeaderControlProperties()
        {
            // This applies only when the current header is a fixed-width one. A size of zero or a
            // null brush counts as not set and leaves the header's own value in place.
            var fwHeader = HeaderControl as FixedWidthHeaderControl;

            if (fwHeader != null)
            {
                if (this.IndexDisplaySize != 0)
                {
                    fwHeader.IndexDisplaySize = this.IndexDisplaySize;
                }
                if (this.IndexBrush != null)
                {
                    fwHeader.IndexBrush = this.IndexBrush;
                }
                if (this.RulerSize != 0)
                {
                    fwHeader.RulerSize = this.RulerSize;
                }
                if (this.RulerBrush != null)
                {
                    fwHeader.RulerBrush = this.RulerBrush;
                }
            }
        }

        /// <summary>
        /// Populates the Data Column with a single column (based on the first line of data).
        /// Fixed Width Files are read in as a List of Line objects - this object is used to render each line in the file in the grid.
        /// </summary>
        /// <param name="line">The Line of data used for the Grid - The Line is a processed line of text from a fixed width file</param>
        private void PopulateFixedWidthDataColumn(Line line)
        {
            // A null line builds nothing. Otherwise exactly one column is built, bound to
            // LineDetail, and each cell is drawn by FixedWidthTextRenderer.
            if (line != null)
            {
                this.ClearAdorner(ResetType.VisualOnly);
                this.ClearColumns();

                GridColumn column = new GridColumn() { FieldName = "LineDetail" };
                HeaderControl = new FixedWidthHeaderControl(this)
                {
                    LineDetail = line.LineDetail,
                    IndexBrush = this.IndexBrush,
                    IndexDisplaySize = this.IndexDisplaySize,
                    RulerBrush = this.RulerBrush,
                    RulerSize = this.RulerSize
                };

                FrameworkElementFactory visualTree = new FrameworkElementFactory(typeof(FixedWidthHeaderControl));
                visualTree.SetValue(FixedWidthHeaderControl.LineDetailProperty, line.LineDetail);
                visualTree.SetValue(FixedWidthHeaderControl.IndexBrushProperty, this.IndexBrush);
                visualTree.SetValue(FixedWidthHeaderControl.IndexDisplaySizeProperty, this.IndexDisplaySize);
                visualTree.SetValue(FixedWidthHeaderControl.RulerBrushProperty, this.RulerBrush);
                visualTree.SetValue(FixedWidthHeaderControl.RulerSizeProperty, this.RulerSize);
                DataTemplate template = new DataTemplate() { VisualTree = visualTree };
                column.HeaderTemplate = template;
                // The width is the start offset plus the text width plus room for four characters.
                // For example, offset 30, width 700 and 7 per character give 30 + 700 + 28 = 758.
                column.Width = line.LineDetail.StartOffset + line.LineDetail.Width + (4 * line.LineDetail.WidthPerCharacter);
                column.AllowResizing = DevExpress.Utils.DefaultBoolean.True;
                column.ReadOnly = true;
                column.CellTemplate = new DataTemplate()
                {
                    VisualTree = new FrameworkElementFactory(typeof(FixedWidthTextRenderer))
                };

                this.Columns.Add(column);
            }
        }

        /// <summary>
        /// Populates the Data Column(s) with a one or more columns equal to the number of columns specified in the Excel/CSV File.
        /// Excel and/or CSV Files are read in as a List of Column objects - the column object to used in the render each column's header and row cells in the grid.
        /// </summary>
        /// <param name="columns">The List of Columns of data used for the Grid - The Column is a processed column of data from a CSV File</param>
        private void PopulateExcelDataColumn(List<ExcelCSVColumn> columns)
        {
            this.ClearAdorner(ResetType.VisualOnly);
            this.ClearColumns();

            // One grid column is built per file column, named after it. Duplicate names would bind
            // two grid columns to the same field.
            foreach (ExcelCSVColumn column in columns)
            {
                GridColumn dataColumn = new GridColumn() { FieldName = column.Name };
                this.Columns.Add(dataColumn);
            }

            //The header for this will be set in the LoadActiveExcelSheet() method above
        }

        /// <summary>
        /// The item source changed method - sets whether the file template exists
        /// </summary>
        /// <param name="oldValue">The old value of the item source</param>
        /// <param name="newValue">The new value of the item source</param>
        protected override void OnItemsSourceChanged(object oldValue, object newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            // This is true for any bound source, even an empty one.
            DoesTemplateFileExist = this.ItemsSource != null;
        }

        /// <summary>
        /// Handler for showing grid menu
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void View_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region Dependency Properties Event Handlers

        /// <summary>
        /// The Property Transfer Template View Model property changed method
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="args">The Event Arguments</param>
        private static void PropertyTransferTemplateViewModelPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The property is registered on this type, so the sender is always an
            // EntityTransferGridControl. Without a header adorner, the new value is not passed on
            // here.
            var grid = sender as EntityTransferGridControl;
            if (grid.HeaderControl != null && grid.HeaderControl.HeaderAdorner != null)
            {
                grid.HeaderControl.HeaderAdorner.SelectedPropertyTransferTemplateViewModel = grid.PropertyTransferTemplateViewModel;
            }
        }

        /// <summary>
        /// The TransferableEntityTypeInfo property changed method
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="args">The Event Arguments</param>
        private static void TransferableEntityInfoPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var grid = sender as EntityTransferGridControl;
            // A null value leaves SuppressFileWarnings as it was.
            if (args.NewValue != null)
            {
                if (((TransferableEntityInfo)args.NewValue).IsExportTemplate)
                {
                    //Export TEsmplates do not manage warning messages for Files as they are considered Optional
                    grid.SuppressFileWarnings = true;
                }
                else
                {
                    //Transfers should receive warning messages as they are considered Required
                    grid.SuppressFileWarnings = false;
                }
            }

            //Reset the grid whenever the Template Info changes
            if (grid.HeaderControl != null && grid.HeaderControl.HeaderAdorner != null)
            {
                // Clearing the info also clears the loaded file. A new info resets only the
                // adorner highlights and keeps the file in place.
                if (args.NewValue == null)
                {
                    grid.Reset(ResetType.All);
                }
                else
                {
                    grid.HeaderControl.HeaderAdorner.Reset(ResetType.All);
                    grid.HeaderControl.HeaderAdorner.SelectedPropertyTransferTemplateViewModel = grid.PropertyTransferTemplateViewModel;
                }
            }
        }

        /// <summary>
        /// The FileParameters property changed method
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="args">The Event Arguments</param>
        private static void FileParametersPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var grid = sender as EntityTransferGridControl;
            // Only a null FileName resets the grid. An empty name still goes to LoadFile, which
            // clears the items and builds nothing.
            if (grid.FileParameters != null && grid.FileParameters.FileName != null)
            {
                grid.LoadFile();
            }
            else
            {
                grid.Reset(ResetType.All);
            }
        }

        /// <summary>
        /// The ActiveExcelSheetName property changed method
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="args">The Event Arguments</param>
        private static void ActiveExcelSheetNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var grid = sender as EntityTransferGridControl;
            // Only a change between two non-null names reloads the sheet. The first assignment
            // from null is loaded explicitly by LoadExcelCSVFile.
            if (grid != null && args.OldValue != null && args.NewValue != null)
            {
                grid.LoadActiveExcelSheet();
            }
        }
        #endregion
    }
}
