/*
 * Prints a list of territories and routes as map pages, either straight to a printer or appended
 * into one PDF file. The user picks a printer or a file, and PrintDocumentBatchProcess then
 * snapshots the view model's items and walks them in batches of 20 on a background thread. For
 * each batch, PrintDocument runs on the UI thread. It plots each item on the shared BaseMapView,
 * captures a bitmap, and feeds the pages to a DevExpress SimpleLink. The _printStatus field is
 * shared by the UI thread and the background loop: Cancel sets it, the loop reads it between
 * batches, and the grid's focus handler stops plotting while it is Running.
 */
using DevExpress.Pdf;
using DevExpress.Printing;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Microsoft.Win32;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Mapping.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Printing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ThinkGeo.MapSuite.Core;
using Brushes = System.Windows.Media.Brushes;
using Cursors = System.Windows.Input.Cursors;
using MessageBox = System.Windows.MessageBox;
using PageOrientation = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.PageOrientation;
using DragDrop = Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using PrintMultipleMapsViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views.Resources.PrintMultipleMapsView;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    ///     Interaction logic for PrintMultipleMapsView.xaml
    /// </summary>
    public partial class PrintMultipleMapsView : BaseView, IWorkspaceView
    {
        /// <summary>
        /// Resolved only outside design mode, so it stays null in the designer.
        /// </summary>
        protected ICustomLogger _logger;
        /// <summary>
        /// Scales the page bitmap size: Low multiplies by 0.67, High by 1.5, and any other level
        /// keeps 1.0 (see GetDetailFactor).
        /// </summary>
        private const double _lowDetailFactor = 0.67;
        private const double _highDetailFactor = 1.5;
        /// <summary>
        /// Base pixel sizes of the captured map per orientation, before the detail factor is
        /// applied.
        /// </summary>
        private const int _landscapeImageWidth = 1200;
        private const int _landscapeImageHeight = 800;
        private const int _portraitImageWidth = 900;
        private const int _portraitImageHeigh = 1100;
        /// <summary>
        /// Snapshot of ViewModel.MapItems, taken when a print run starts, so the background loop
        /// and the progress math use a fixed count.
        /// </summary>
        private ICollection<IPrintableMapItem> _mapItems;
        /// <summary>
        /// Number of items per generated document; it is also passed as the batch size when stops
        /// are fetched from the territory data store.
        /// </summary>
        private const int _batchSize = 20;
        /// <summary>
        /// Read and written from both the UI thread and the background print loop; it is Inactive
        /// between runs and Running while a run is in progress.
        /// </summary>
        private PrintStatus _printStatus;

        public PrintMultipleMapsView()
        {
            InitializeComponent();
            // In the designer the service locator is not usable, so the view model, the commands
            // and the logger are only wired at runtime.
            var designMode = DesignerProperties.GetIsInDesignMode(this);
            
            // Selecting a row in the grid plots that item on the map, unless a print run is in
            // progress.
            MapItemsGrid.TableView.DataControl.CurrentItemChanged +=RoutesGrid_FocusedRowChanged;
            
            Loaded += OnLoaded;

            // The embedded map is used only as a rendering surface for printing, so selection and
            // its own save, print and measure buttons are turned off.
            BaseMapView.SelectionMode = MapSelectionMode.None;
            BaseMapView.ShowSaveMapButton = false;
            BaseMapView.ShowPrintMapButton = false;
            BaseMapView.ShowMeasureMapButton = false;
            _printStatus = PrintStatus.Inactive;

            if (!designMode)
            {
                ViewModel = ServiceLocator.Current.GetInstance<PrintMultipleMapsViewModel>();
                // Printing is enabled only while the default print queue reports no fault or busy
                // state; the printer actually used is the one picked in the dialog.
                ViewModel.PrintCommand = new DelegateCommandEx(
                    o =>
                    {
                        PrintDirectButtonClick(this, new RoutedEventArgs());
                    },
                        soannoying => IsDefaultPrinterReady(),
                        false
                    );
                // The preview command goes through PrintToPdfProcess, so it always asks for a PDF
                // file name.
                ViewModel.PreviewCommand = new DelegateCommandEx(
                    o =>
                    {
                        PrintToPdfButtonClick(this, new RoutedEventArgs());
                    },
                        soannoying => true,
                        false
                    );
                ViewModel.CancelCommand = new DelegateCommandEx(
                    o =>
                    {
                        CancelButtonClick(this, new RoutedEventArgs());
                    },
                        soannoying => true,
                        false
                    );
                ViewModel.MapOptionsCommand = new DelegateCommandEx(
                    o =>
                    {
                        ShowMapOptionsClick(this, new RoutedEventArgs());
                    },
                        soannoying => true,
                        false
                    );

                _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();
                _logger.SetLoggerName(GetType());
            }
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        /// <value>The view model.</value>
        public PrintMultipleMapsViewModel ViewModel
        {
            // Returns null when the DataContext holds anything other than a
            // PrintMultipleMapsViewModel.
            get
            {
                return DataContext as PrintMultipleMapsViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        private void PrintDirectButtonClick(object sender, RoutedEventArgs e)
        {
            // Only a confirmed dialog starts printing. The chosen queue name is stored for
            // PrintingSystem_StartPrint, which points each print job at it.
            var printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                ViewModel.PrinterName = printDialog.PrintQueue.Name;
                PrintDocumentBatchProcess(PrintMode.DirectToPrinter);
            }
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            // Only raises a flag: the background loop checks it before rendering each batch, so a
            // batch that is already rendering still finishes.
            _printStatus = PrintStatus.Cancelled;
        }

        private void ShowMapOptionsClick(object sender, RoutedEventArgs e)
        {
            // Plugs the territory options control into the generic map options view, populates it,
            // and opens it as a region view.
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            IMapOptionsView mapOptionsView = container.Resolve<IMapOptionsView>();
            mapOptionsView.ViewModel.DynamicUserControlView = container.Resolve<ITerritoryViewMapOptionsView>();
            mapOptionsView.ViewModel.Populate(MapOptionsViewType.TerritoryView);
            RegionTool.AddView(mapOptionsView);
        }

        private bool IsDefaultPrinterReady()
        {
            // A new LocalPrintServer is created on every evaluation. The printer counts as ready
            // only when none of the five status flags is set.
            LocalPrintServer srv = new LocalPrintServer();
            var defaultPrinter = srv.DefaultPrintQueue;
            if (!defaultPrinter.IsOffline && !defaultPrinter.IsPaperJammed && !defaultPrinter.NeedUserIntervention && !defaultPrinter.HasPaperProblem && !defaultPrinter.IsBusy)
            {
                return true;
            }
            return false;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void PrintToPdfButtonClick(object sender, RoutedEventArgs e)
        {
            PrintToPdfProcess();
        }

        private void PrintToPdfProcess()
        {
            var saveFileDialog = new SaveFileDialog
            {
                Filter = PrintMultipleMapsViewResources.SaveMultiMapFilter
            };

            // ShowDialog returns a nullable bool, and only an explicit true continues to the PDF
            // run.
            var result = saveFileDialog.ShowDialog();
            if (result.HasValue && result.Value)
            {
                PrintDocumentBatchProcess(PrintMode.Pdf, saveFileDialog.FileName);
            }
        }

        private void PrintDocumentBatchProcess(PrintMode printMode, string filePath = "")
        {
            // Marks the run as Running before any checks, which stops the grid focus handler from
            // re-plotting the map during printing.
            _printStatus = PrintStatus.Running;
            // ToList copies the items, so later changes to the grid's collection do not affect
            // this run.
            _mapItems = ViewModel.MapItems.ToList();
            ViewModel.CancelEnabled = true;

            ViewModel.ProgressBarViewModel.ProgressValue = 0.0;
            // PageNumber is reset once per run and then increased per item inside PrintDocument,
            // so page numbers continue across batches.
            ViewModel.PageNumber = 1;

            // Counts finished batches plus one; it is raised only after a batch succeeds.
            int documentsPrinted = 1;

            // Preview & Pdf should limit # of Territories/Routes on the view
            if (printMode == PrintMode.Pdf || printMode == PrintMode.Preview)
            {
                // IsPdfEnabled gates both PDF and preview output. The message box result is not
                // read, and the run simply stops.
                if (!ViewModel.IsPdfEnabled)
                {
                    MessageBox.Show(PrintMultipleMapsViewResources.MaxTerritoryRoutesForPrintingExceededMessage,
                        PrintMultipleMapsViewResources.MaxTerritoryRoutesForPrintingExceededTitle,
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Exclamation);
                    ViewModel.CancelEnabled = false;
                    return;
                }
            }

            // In Pdf mode, if there already is a file w/ proposed name then delete that file and writing a new one on top of it.  
            if (printMode == PrintMode.Pdf && filePath != "")
            {
                if (File.Exists(filePath))
                {
                    try
                    {
                        // Removes an existing file so that a fresh empty PDF can be created. If
                        // the delete fails, for example because another program holds the file,
                        // the error is logged and shown, and the run ends here.
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex.ToString(), false);
                        MessageBox.Show(PrintMultipleMapsViewResources.FileInUseErrorMessage, PrintMultipleMapsViewResources.FileInUseErrorCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                // Creates an empty PDF at the path. Each batch later loads this file and appends
                // its pages, so the final file holds all batches in order.
                using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                {
                    processor.CreateEmptyDocument(filePath);
                    processor.CloseDocument();
                }
            }

            Fenrario.Apex.Client.WPF.Foundation.Tools.ThreadHelper.RunInBackground(() =>
            {
                // The wait cursor service covers the whole batch loop and is released when the
                // using block ends.
                using (new ApplicationWaitService())
                {
                    foreach (IEnumerable<IPrintableMapItem> batch in _mapItems.Batch(_batchSize))
                    {
                        bool batchResult = false;

                        // First and last item numbers of this batch for the status text. With 45
                        // items, batch 1 shows 1–20, batch 2 gives (20*2)-20+1 = 21 to 40, and
                        // batch 3 gives 41 to 41+5-1 = 45.
                        int documentCount = (_batchSize * documentsPrinted) - _batchSize + 1;
                        int currentDocumentNumber = documentCount + batch.Count() - 1;
                        SetPrintingText(PrintMultipleMapsViewResources.PrintingMessage.Format(documentCount, currentDocumentNumber, _mapItems.Count));

                        // Retrieve data to map if not already there
                        if (batch.OfType<Route>().Any(r => r.Stops == null))
                        {
                            // Stops are fetched synchronously on this background thread, only for
                            // routes that have none yet, before any UI work for the batch.
                            RetrieveStopsForRoutes(batch.OfType<Route>().Where(r => r.Stops == null).ToList());
                        }
                            

                        // Cancellation is checked after stops are loaded and before rendering, so
                        // a cancel skips this batch and every batch after it.
                        if (_printStatus == PrintStatus.Cancelled)
                                break;

                        // Plotting, bitmap capture and DevExpress document creation touch WPF
                        // controls, so they are handed to the UI thread here.
                        ThreadHelper.RunOnUIAndWait(async () =>
                        {
                            batchResult = await PrintDocument(batch.ToList(), printMode, filePath);
                            if (batchResult)
                            {
                                // Progress moves by this batch's share of the whole: for 45 items,
                                // the two full batches add 20/45 ≈ 0.444 each and the last adds
                                // 5/45 ≈ 0.111.
                                ViewModel.ProgressBarViewModel.ProgressValue += (double)batch.ToList().Count / _mapItems.Count;
                                documentsPrinted++;
                            }
                            else
                                _printStatus = PrintStatus.Error;
                        });
                        // Pauses the background thread for 400 ms before it checks the status and
                        // moves to the next batch.
                        Thread.Sleep(400);

                        if (_printStatus == PrintStatus.Error)
                            break;
                    }
                }

                // Runs after the loop in every case, including break, and sets the final status
                // text and progress from _printStatus.
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    ViewModel.CancelEnabled = false;
                    if (_printStatus == PrintStatus.Error)
                    {
                        ViewModel.ProgressBarViewModel.ProgressValue = 0;
                        SetPrintingText(PrintMultipleMapsViewResources.PrintJobErrorStatus);
                    }
                    else if (_printStatus == PrintStatus.Cancelled)
                    {
                        ViewModel.ProgressBarViewModel.ProgressValue = 0;
                        SetPrintingText(PrintMultipleMapsViewResources.PrintJobCancelledStatus);
                    }
                    else
                    {
                        ViewModel.ProgressBarViewModel.ProgressValue = 1.0;
                        SetPrintingText(PrintMultipleMapsViewResources.PrintJobCompletedStatus);
                    }
                    // Returning to Inactive re-enables map plotting on grid row changes.
                    _printStatus = PrintStatus.Inactive;
                }
                );
            }, true);
        }
        
        /// <summary>
        /// Sets the text on the UI thread, then blocks the calling thread for 400 ms.
        /// </summary>
        private void SetPrintingText(string printingText)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                ViewModel.PrintingText = printingText;
            });
            Thread.Sleep(400);
        }

        /// <summary>
        /// Medium, or any level other than Low or High, gives 1.0.
        /// </summary>
        private double GetDetailFactor()
        {
            double detailFactor = 1.0;
            if (ViewModel.DetailLevel == MapImageDetailLevel.Low)
                detailFactor = _lowDetailFactor;
            else if (ViewModel.DetailLevel == MapImageDetailLevel.High)
                detailFactor = _highDetailFactor;
            return detailFactor;
        }

        #region PrintDocumentHelperMethods
        /// <summary>
        /// Order matters: PlotItemOnMap sets ViewModel.MapItem, which GetMapBitmap reads through
        /// GetCurrentMapItemShape to pick the viewport. PageNumber must already be advanced for the
        /// previous item.
        /// </summary>
        private PrintMapViewModel PlotAndCopyMapForMapItem(IPrintableMapItem mapItem)
        {
            PrintMapViewModel printMapViewModel = ServiceLocator.Current.GetInstance<PrintMapViewModel>();
            printMapViewModel.TitleText = GetTitle(mapItem);
            printMapViewModel.TitleInfo.Title = GetTitle(mapItem);
            // TotalPages comes from the view model, while PageNumber is the running counter kept
            // by PrintDocument.
            printMapViewModel.PageNumberingText = PrintMultipleMapsViewResources.PageNumberFormat.Format(ViewModel.PageNumber, ViewModel.TotalPages);
            PlotItemOnMap(mapItem);
            printMapViewModel.MapBitmap = GetMapBitmap();
            return printMapViewModel;
        }
        private string GetTitle(IPrintableMapItem mapItem)
        {
            // Territories get the territory caption format around their text, and all other items
            // use ToString as is.
            if (!(mapItem is Territory))
                return mapItem.ToString();
            
            return PrintMultipleMapsViewResources.TerritoryCaption.Format(mapItem.ToString());
        }
        
        /// <summary>
        /// Builds one document for the batch: one page view model per item, each rendered through
        /// the MapViewPrintTemplate resource. The document is then sent to the printer, appended to
        /// the PDF file, or shown in a preview dialog.
        /// </summary>
        private async Task<bool> PrintDocument(IEnumerable<IPrintableMapItem> mapItems, PrintMode printMode, string filePath)
        {
            List<PrintMapViewModel> printMapViewModels = new List<PrintMapViewModel>();

            // gotta make sure all territory & routes have the full paths with all the stops
            await ViewModel.RetrieveFullRoutePaths(mapItems.OfType<Route>());

            // setup all the maps for each territory/route
            foreach (IPrintableMapItem mapItem in mapItems)
            {

                // Each item is plotted and captured in turn on the same map control, so the loop
                // must stay sequential.
                PrintMapViewModel rvm = PlotAndCopyMapForMapItem(mapItem);
                printMapViewModels.Add(rvm);
                ViewModel.PageNumber++;
            }

            DataTemplate printHeaderTemplate = (DataTemplate)Resources["MapViewPrintTemplate"];
            // One detail per item; the 50-unit margins apply on all four sides.
            SimpleLink link = new SimpleLink()
            {
                DetailCount = mapItems.Count(),
                DetailTemplate = printHeaderTemplate,
                Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50)
            };

            // DetailIndex follows the order of printMapViewModels, which matches the order of
            // mapItems.
            link.CreateDetail += (sender, e) => e.Data = printMapViewModels[e.DetailIndex];
            // The handler runs when a print job starts and routes it to the printer chosen in the
            // dialog.
            link.PrintingSystem.StartPrint += PrintingSystem_StartPrint;

            if (ViewModel.PageOrientation == PageOrientation.Landscape)
            {
                link.Landscape = true;
                link.PrintingSystem.PageSettings.Landscape = true;
            }
                
            else
            {
                link.Landscape = false;
                link.PrintingSystem.PageSettings.Landscape = false;
                // Portrait settings are given explicitly as full page data, built from the link's
                // margins, its minimum margins, its paper kind and that paper kind's size.
                System.Drawing.Size ps = DevExpress.XtraPrinting.Native.PageSizeInfo.GetPageSize(link.PaperKind);
                link.PrintingSystem.PageSettings.Assign(new DevExpress.XtraPrinting.Native.PageData(link.Margins, link.MinMargins, link.PaperKind, ps, false));
            }

            link.CreateDocument();

            switch (printMode)
            {
                case PrintMode.DirectToPrinter:
                    DocumentPreviewControl dpc = new DocumentPreviewControl();
                    dpc.DocumentSource = link;
                    // Prints with no dialog; the StartPrint handler sets the printer name and a
                    // StandardPrintController, so no print-status window is shown.
                    dpc.PrintDirect(null);
                    break;
                case PrintMode.Pdf:
                    DevExpress.XtraPrinting.PdfExportOptions pdfExportOptions = new DevExpress.XtraPrinting.PdfExportOptions();
                    // Storing the map bitmaps as JPEG keeps the appended PDF smaller.
                    pdfExportOptions.ConvertImagesToJpeg = true; 

                    MemoryStream memoryStream = new MemoryStream();
                    link.ExportToPdf(memoryStream, pdfExportOptions);

                    PdfDocumentProcessor processor = new PdfDocumentProcessor();
                    // Loads the file built so far, adds this batch's pages at the end, and saves
                    // back to the same path.
                    processor.LoadDocument(filePath);
                    processor.AppendDocument(memoryStream);
                    processor.SaveDocument(filePath);
                    processor.CloseDocument();
                    processor.Dispose();
                    break;
                case PrintMode.Preview:
                    // Each preview call opens its own dialog holding this batch's link.
                    RegionTool.AddView(new MapPrintPreviewView((DataTemplate)Resources["MapViewPrintHeaderTemplate"], (DataTemplate)Resources["MapViewPrintTemplate"], ViewModel, link));
                    break;
                default:
                    break;
            }

            link.Dispose();
            // Once output is done, the page bitmaps are released and each page view model is
            // disposed.
            printMapViewModels.ForEach(rvm =>
                {
                    if (rvm != null)
                    {
                        rvm.MapBitmap = null;
                        rvm.Dispose();
                    }
                }
            );

            return true;
        }

        private void PrintingSystem_StartPrint(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
        {
            // StandardPrintController sends the job without the status window that System.Drawing
            // printing shows by default.
            e.PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            e.PrintDocument.PrinterSettings.PrinterName = ViewModel.PrinterName;
        }

        private void PlotItemOnMap(IPrintableMapItem mapItem)
        {
            // Territories show the territory and unrouted recurring order layers, and routes show
            // only the route layer. Any other item type leaves the layer visibility as it was.
            if (mapItem is Territory)
            {
                TerritoryLayer.Visible = true;
                RouteLayer.Visible = false;
                UnroutedRecurringOrderLayer.Visible = true;
            }
            else if (mapItem is Route)
            {
                RouteLayer.Visible = true;
                TerritoryLayer.Visible = false;
                UnroutedRecurringOrderLayer.Visible = false;
            }

            // The map draws from ViewModel.MapItem, so setting it before Refresh decides what the
            // next bitmap shows.
            ViewModel.MapItem = mapItem;

            BaseMapView.Refresh();
        }

        private BitmapSource GetMapBitmap()
        {
            BitmapSource foo = null;

            // With High detail, a portrait page is 1350×1650 pixels. With Low detail it is about
            // 603×737 pixels, because the int cast truncates.
            double detailFactor = GetDetailFactor();
            
            // The bitmap is framed on the current item's bounding box and not on the map's
            // on-screen extent.
            RectangleShape viewportTarget = GetCurrentMapItemShape();
            
            try
            {
                if (ViewModel.PageOrientation == PageOrientation.Portrait)
                    foo = BaseMapView.MapControl.ToBitmap((int)(detailFactor * _portraitImageWidth), (int)(detailFactor * _portraitImageHeigh), viewportTarget);
                else
                    foo = BaseMapView.MapControl.ToBitmap((int)(detailFactor * _landscapeImageWidth), (int)(detailFactor * _landscapeImageHeight), viewportTarget);
            }
            catch (Exception ex)
            {
                // If capture fails, the error is logged and shown, and null is returned, so that
                // page gets no map image.
                _logger.LogError(ex.ToString(), false);
                MessageBox.Show(PrintMultipleMapsViewResources.ErrorGeneratingDocument, PrintMultipleMapsViewResources.ErrorGeneratingDocument, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return foo;
        }

        private RectangleShape GetCurrentMapItemShape()
        {
            // The viewport stays a default Viewport when the item is neither a Route nor a
            // Territory.
            Viewport viewportTargetCopy = new Viewport();
            if (ViewModel.MapItem is Route)
                viewportTargetCopy = new Viewport(ViewModel.RoutePath.PointPath.BoundingBox());
            else if (ViewModel.MapItem is Territory)
                viewportTargetCopy = new Viewport(ViewModel.Territory.ConvexHull.BoundingBox());
            return viewportTargetCopy.RectangleShapeFromViewport();
        }
        #endregion


        private async void RoutesGrid_FocusedRowChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // Ignored while a run is Running, because the print loop uses the same map control.
            if (e.NewItem != null && _printStatus != PrintStatus.Running)
            {
                Route focusedRow = e.NewItem as Route;
                if (focusedRow != null)
                {
                    using (new ApplicationWaitService())
                    {
                        // Retrieve data to map if not already there
                        if (focusedRow.Stops == null)
                            RetrieveStopsForRoutes(new List<Route>{focusedRow});
                        await ViewModel.RetrieveFullRoutePaths(new List<Route>{focusedRow});
                    }
                }
                // Cached overlays are cleared so the previous item's drawing does not remain.
                BaseMapView.ClearOverlayCaches();
                PlotItemOnMap(e.NewItem as IPrintableMapItem);
            }
        }

        /// <summary>
        /// The data store fetches stops for the given routes in groups of _batchSize. For each
        /// route it returns, the input route with the same EntityKey supplies the Stops value that
        /// is assigned to it.
        /// </summary>
        private void RetrieveStopsForRoutes(List<Route> routesWOutStops)
        {
            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            var territoryDataStore = container.Resolve<ITerritoryDataStore>();
            
            // Retrieve data to map if not already there
            territoryDataStore.RetrieveAndUpdateRoutesWithStopActionQuantitiesSynchronously(routesWOutStops, _batchSize)
                .ForEach(ur =>
                {
                    Route r = routesWOutStops.FirstOrDefault(p => p.EntityKey == ur.EntityKey);
                    if (r != null)
                        ur.Stops = r.Stops;
                });
        }

        #region ICloseableView
        /// <summary>
        /// Disposes the view model and closes the embedded map before the base close.
        /// </summary>
        public override void Close()
        {
            ViewModel.Dispose();
            BaseMapView.Close();
            base.Close();
        }
        #endregion

        #region IViewActivationAware

        public bool? IsLocked
        {
            get { return null; }
        }

        public void OnActivate()
        {}

        #endregion
        
        #region IWorkspaceView
        public string ConfigurationData
        {
            get { return String.Empty; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }

        public void DuplicateView()
        {}

        public bool AllowDuplication
        {
            get { return false; }
        }

        public bool CompareViews(Type viewType, object parameter)
        {
            // True when viewType is this view's type, one of its base classes or one of its
            // interfaces.
            return (viewType.IsAssignableFrom(GetType()));
        }

        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Bringing the view forward raises RequestBringToFront when there are subscribers, then
        /// re-runs Initialize, so the filters and items are rebuilt from the new parameter.
        /// </summary>
        public void BringToFront(object parameter)
        {
            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs());

            Initialize(parameter);
        }

        public bool InitiallyFloating { get; set; }

        public Size InitialFloatSize { get; set; }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
        }

        public bool ExcludeFromPerspectives { get; set; }

        #region IDragDropAware

        public bool CanDrag(Point dragPoint)
        {
            return false;
        }

        /// <summary>
        /// Only a drop payload that is an IEnumerable&lt;Route&gt; is accepted, and a box indicator
        /// is shown for it. Any other payload clears the indicator and is refused.
        /// </summary>
        public bool CanDrop(Point dropPoint, DragDrop.DropObject dropObject)
        {
            if (!(dropObject.DropData is IEnumerable<Route>))
            {
                DragDrop.DropIndicatorTool.ClearDragDropIndicator();
                return false;
            }

            DragDrop.DropIndicatorTool.ShowBoxDropIndicator(this);
            return true;
        }

        public DragDrop.DropObject GetDragItem(Point dragPoint)
        {
            return null;
        }

        public void HandleDrop(Point dropPoint, DragDrop.DropObject dropObject)
        {
            
        }

        public void DragExit()
        {
            DragDrop.DropIndicatorTool.ClearDragDropIndicator();
        }

        public void DragHover(Point dropPoint, DragDrop.DropObject dropObject)
        {
            
        }
        #endregion
        
        #endregion
        
        #region IInitializable

        public void Initialize(object parameter)
        {
            // Any parameter that is not a List<Territory> reaches InitializeFilters as null.
            var parameters = parameter as List<Territory>;
            ViewModel.InitializeFilters(parameters);
            ViewModel.Populate();
        }

        #endregion

        /// <summary>
        /// Map Print Preview Dialog Class
        /// </summary>
        private class MapPrintPreviewView : BaseDialogView
        {
            /// <summary>
            /// The preview control is built here but attached only when the dialog loads. It shows
            /// the batch's link, and it uses the print view model as DataContext so the templates
            /// can bind to it.
            /// </summary>
            public MapPrintPreviewView(DataTemplate printHeaderTemplate, DataTemplate printContentTemplate, PrintMultipleMapsViewModel printMultipleMapsViewModel, SimpleLink printLink)
            {
                BaseDialogViewModel mapPreviewDialogViewModel = ServiceLocator.Current.GetInstance<BaseDialogViewModel>();
                mapPreviewDialogViewModel.UpdateTitle(printMultipleMapsViewModel.TitleInfo.Title);
                this.DataContext = mapPreviewDialogViewModel;
                this.IsResizingAllowed = true;
                this.DefaultSize = new Size(900, 600);
                Loaded += OnLoaded;
                Unloaded += OnUnloaded;
                
                DocumentPreviewControl dpc = new DocumentPreviewControl();
                dpc.SetValue(Grid.IsSharedSizeScopeProperty, true);
                dpc.SetValue(DevExpress.Xpf.DocumentViewer.DocumentViewerControl.CommandBarStyleProperty, DevExpress.Xpf.DocumentViewer.CommandBarStyle.Ribbon);
                dpc.DataContext = printMultipleMapsViewModel;
                dpc.DocumentSource = printLink;

                _content = dpc;
            }

            DocumentPreviewControl _content;

            public void Print()
            {

            }

            /// <summary>
            /// Content is set on Loaded and cleared on Unloaded, so the preview control, its link
            /// and the DataContext are released once the dialog leaves the visual tree.
            /// </summary>
            void OnLoaded(object sender, RoutedEventArgs e)
            {
                this.Content = _content;
            }

            void OnUnloaded(object sender, RoutedEventArgs e)
            {
                this.Content = null;
                _content = null;
                DataContext = null;
            }
        }

        /// <summary>
        /// Enum for various printing modes.
        /// </summary>
        private enum PrintMode
        {
            /// <summary>
            /// Print mode represents printing directly to a physical printer.
            /// </summary>
            DirectToPrinter = 0,
            /// <summary>
            /// Shows the batch in a preview dialog (see MapPrintPreviewView).
            /// </summary>
            Preview = 1,
            /// <summary>
            /// Exports each batch and appends it to the PDF file the user chose.
            /// </summary>
            Pdf = 2
        }

        /// <summary>
        /// Enum for various statuses of the printing job.
        /// </summary>
        private enum PrintStatus
        {
            /// <summary>
            /// Set when the view is built and again at the end of every run after the loop.
            /// </summary>
            Inactive = 0,
            /// <summary>
            /// While set, the grid focus handler skips plotting.
            /// </summary>
            Running = 1,
            /// <summary>
            /// Set when a batch reports failure; the loop stops, and progress resets to 0.
            /// </summary>
            Error = 2,
            /// <summary>
            /// Set by the cancel command; the loop stops before the next batch renders.
            /// </summary>
            Cancelled = 3,
            Completed = 4
        }
    }
}
