/*
 * Lets the user pick print options for a map, renders the map control to a bitmap stored on the
 * print view model, and then either prints it directly or opens a resizable preview dialog. Both
 * buttons go through CreatePreviewView. It picks the bitmap size from the fit-to-page, orientation
 * and detail-level settings, then builds the nested preview dialog, which lays out a DevExpress
 * document from two templates in this view's resources. The PrintMapViewModel is shared: the
 * preview takes it over after this dialog closes, and disposes it when the preview unloads.
 * MapControl must be assigned before either button is clicked, and Close clears it again.
 */
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Pdf.Native;
using DevExpress.Xpf.Printing;
using Microsoft.Practices.ServiceLocation;
using MapSuite = ThinkGeo.MapSuite.WpfDesktopEdition;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using DevExpress.Xpf.DocumentViewer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for PrintMapView.xaml
    /// </summary>
    public partial class PrintMapView : BaseView, IDialogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintMapView"/> class.
        /// </summary>
        /// <param name="viewModel">View model to use as data context.</param>
        public PrintMapView(PrintMapViewModel viewModel)
        {
            // The size mode and resizing flag have private setters, so they are fixed here: this
            // dialog sizes itself to its content and cannot be resized.
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        /// <summary>
        /// Gets or sets a reference to the view model of the print map view.
        /// </summary>
        public PrintMapViewModel ViewModel
        {
            // The view model lives only in DataContext, so this returns null if DataContext is
            // replaced with anything else.
            get { return DataContext as PrintMapViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the map control to print.
        /// </summary>
        public MapControl MapControl { get; set; }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The title box gets focus only when it is empty, so a title that is already filled in
            // is left alone.
            if (TitleText.Text == string.Empty)
            {
                TitleText.Focus();
            }
        }

        private void PrintButtonClick(object sender, RoutedEventArgs e)
        {
            // Builds the same document the preview would show but prints it straight away, so the
            // preview dialog is never displayed on this path.
            PrintMapView.MapPrintPreviewView mapPrintPreviewView = CreatePreviewView();
            mapPrintPreviewView.Print();

            Close();
        }

        private void PrintPreviewButtonClick(object sender, RoutedEventArgs e)
        {
            PrintMapView.MapPrintPreviewView printPreviewView = CreatePreviewView();
            // The preview receives this same view model and takes charge of it after this dialog
            // closes, clearing the flag and disposing the model when the preview unloads.
            ViewModel.IsPrintPreviewDialogOpen = true;

            Close();

            // The preview is shown through the region tool only after this dialog has closed.
            RegionTool.AddView(printPreviewView);
        }

        /// <summary>
        /// The detail factors scale the fixed fit-to-page pixel sizes, and the int casts truncate,
        /// e.g. High landscape gives 1.5*1200 = 1800 by 1.5*800 = 1200, and Low portrait gives
        /// 0.67*900 = 603 by 0.67*1100 = 737.
        /// </summary>
        private const double _lowDetailFactor = 0.67d;

        private const double _highDetailFactor = 1.5d;

        private const int _landscapeImageWidth = 1200;

        private const int _landscapeImageHeight = 800;

        private const int _portraitImageWidth = 900;

        private const int _portraitImageHeigh = 1100;

        private PrintMapView.MapPrintPreviewView CreatePreviewView()
        {
            // A wait indicator runs while the map renders, and disposing it ends the wait even if
            // ToBitmap throws.
            using (new ApplicationWaitService())
            {
                double detailFactor = 1.0d;

                // Normal, or any other level, keeps the factor at 1.0.
                switch (ViewModel.DetailLevel)
                {
                    case MapImageDetailLevel.Low:
                        detailFactor = _lowDetailFactor;
                        break;
                    case MapImageDetailLevel.High:
                        detailFactor = _highDetailFactor;
                        break;
                    default:
                        detailFactor = 1.0d;
                        break;
                }

                // Without fit-to-page the map is captured at its own size and the detail level has
                // no effect.
                if (!ViewModel.FitToPage)
                {
                    ViewModel.MapBitmap = MapControl.ToBitmap();
                }
                else
                {
                    if (ViewModel.PageOrientation == PageOrientation.Portrait)
                    {
                        // Portrait at factor 1.0 renders 900 by 1100 pixels, taller than wide to
                        // match the page.
                        ViewModel.MapBitmap = MapControl.ToBitmap((int)(detailFactor * _portraitImageWidth), (int)(detailFactor * _portraitImageHeigh));
                    }
                    else
                    {
                        ViewModel.MapBitmap = MapControl.ToBitmap((int)(detailFactor * _landscapeImageWidth), (int)(detailFactor * _landscapeImageHeight));
                    }
                }
            }

            // The resource keys must match the XAML resources of this view, and a resource of
            // another type would make the cast throw.
            return
                new PrintMapView.MapPrintPreviewView(
                    ((DataTemplate)(Resources["MapViewPrintHeaderTemplate"])),
                    ((DataTemplate)(Resources["MapViewPrintTemplate"])),
                    ViewModel);
        }

        #region IDialogView

        /// <summary>
        /// Gets or sets the view settings.
        /// </summary>
        public Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence.DialogViewSettings Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public IDialogViewModel DialogViewModel
        {
            get
            {
                // Resolved from DataContext on each call, so it follows whatever view model is
                // currently set.
                return DataContext as IDialogViewModel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether resizing is allowed or not.
        /// </summary>
        public bool IsResizingAllowed
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the size to content mode.
        /// </summary>
        public SizeToContent SizeToContentMode
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the default size.
        /// </summary>
        public Size? DefaultSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default width.
        /// </summary>
        public double? DefaultWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the default height.
        /// </summary>
        public double? DefaultHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Closes the view and cleans up.
        /// </summary>
        public override void Close()
        {
            // The map reference is dropped first, so CreatePreviewView cannot run after Close. The
            // view model's Close command then receives this view as its parameter.
            MapControl = null;
            base.Close();
            ViewModel.Close.Execute(this);
        }

        #endregion

        /// <summary>
        /// A preview dialog that owns a DevExpress SimpleLink document and the control that
        /// displays it.
        /// </summary>
        private class MapPrintPreviewView : BaseDialogView
        {
            /// <summary>
            /// Built in the constructor but assigned as Content only on Loaded.
            /// </summary>
            private DocumentPreviewControl _content;

            private SimpleLink _link;

            public MapPrintPreviewView(DataTemplate printHeaderTemplate, DataTemplate printContentTemplate, PrintMapViewModel printMapViewModel)
            {
                // The print view model is kept in its own property because DataContext becomes a
                // separate dialog view model that carries the window title.
                ViewModel = printMapViewModel;

                BaseDialogViewModel dialogViewModel = ServiceLocator.Current.GetInstance<BaseDialogViewModel>();
                dialogViewModel.UpdateTitle(printMapViewModel.TitleInfo.Title);

                DataContext = dialogViewModel;
                IsResizingAllowed = true;
                // Unlike the options dialog, the preview can be resized and opens at 900 by 600.
                DefaultSize = new Size(900, 600);

                Loaded += OnLoaded;
                Unloaded += OnUnloaded;

                // With DetailCount 1, the detail template is rendered once, and CreateDetail gives
                // it the print view model as data.
                _link = new SimpleLink { DetailCount = 1 };
                _link.PageHeaderTemplate = printHeaderTemplate;
                _link.PageHeaderData = ViewModel;
                _link.DetailTemplate = printContentTemplate;
                _link.PageFooterTemplate = (DataTemplate)Application.Current.TryFindResource("mapPageFooterTemplate");
                _link.Margins = new Margins(50,50,50,50);
                _link.CreateDetail += CreateDetail;

                // Orientation is set both on the link and on the printing system's page settings.
                if (ViewModel.PageOrientation == PageOrientation.Landscape)
                {
                    _link.Landscape = true;
                    _link.PrintingSystem.PageSettings.Landscape = true;
                }
                else
                {                    
                    _link.Landscape = false;
                    _link.PrintingSystem.PageSettings.Landscape = false;
                    // The portrait branch also reassigns the full page data, built from the link's
                    // paper kind size, margins and minimum margins, with Landscape false.
                    var pageSize = DevExpress.XtraPrinting.Native.PageSizeInfo.GetPageSize(_link.PaperKind);
                    _link.PrintingSystem.PageSettings.Assign(new DevExpress.XtraPrinting.Native.PageData(
                                        _link.Margins, _link.MinMargins, _link.PaperKind, pageSize, _link.Landscape));
                }

                // The document is built here so that both Print and the preview control work from
                // the same link.
                _link.CreateDocument(false);

                _content = new DocumentPreviewControl();
                // Makes the preview control a shared-size scope so that Grid columns inside it can
                // share SharedSizeGroup widths.
                _content.SetValue(Grid.IsSharedSizeScopeProperty, true);
                _content.SetValue(DocumentViewerControl.CommandBarStyleProperty, CommandBarStyle.Bars);
                _content.DocumentSource = _link;
                _content.DataContext = ViewModel;
            }

            public PrintMapViewModel ViewModel
            {
                get;
                set;
            }

            public void Print()
            {
                // Sends the already built document to the printer without showing the preview
                // control.
                _link.PrintDirect();
            }

            private void OnLoaded(object sender, RoutedEventArgs e)
            {
                // Setting the dialog's content gives it size.
                // Setting it in the constructor on the other hand makes the
                // dialogview completely invisible for some strange reason.
                Content = _content;

                if (ViewModel != null)
                {
                    // Raised again on load because the preview is the dialog that is actually open
                    // at this point.
                    ViewModel.IsPrintPreviewDialogOpen = true;
                }
            }

            private void OnUnloaded(object sender, RoutedEventArgs e)
            {
                // Releases the link, the preview control and the shared print view model together.
                // The flag is cleared before Dispose, while the model is still usable.
                _link.Dispose();
                _link = null;
                Content = null;
                _content = null;

                ViewModel.IsPrintPreviewDialogOpen = false;
                ViewModel.Dispose();
                ViewModel = null;

                DataContext = null;
            }


            private void CreateDetail(object sender, CreateAreaEventArgs e)
            {
                // Supplies the print view model as data for the single detail area.
                e.Data = ViewModel;
            }
        }
    }
}
