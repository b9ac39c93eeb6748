/*
 * Shows a route's directions as a printable DevExpress document preview. When the view loads, it
 * sets up a CollectionViewLink with margins, the route as header data, templates from the view's
 * resources, and the direction items grouped by their DirectionsSegment value. It then builds the
 * document on the UI dispatcher at background priority and swaps the window content for the
 * preview. RouteDirectionSegmentConverter returns a DataTemplate resource chosen by whether a
 * segment is a depot or a stop.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;

using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

using DevExpress.Xpf.Printing;
using System.Drawing.Printing;
using System.Windows.Threading;
using DevExpress.Xpf.DocumentViewer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
  /// <summary>
  /// Interaction logic for RouteDirectionsView.xaml
  /// </summary>
  public partial class RouteDirectionsView : BaseDialogView
  {
    #region Members

    /// <summary>
    /// System.Drawing.Printing margins are in hundredths of an inch, so 50 on each side is half an
    /// inch.
    /// </summary>
    private Margins _previewMargins = new Margins(50,50,50,50);

    #endregion Members

    #region Constructor
    public RouteDirectionsView(RouteDirectionsViewModel viewModel)
    {
      InitializeComponent();
      ViewModel = viewModel;
      // Unlike the size-to-content dialogs, this one keeps manual sizing and lets the user resize
      // it.
      IsResizingAllowed = true;
      SizeToContentMode = SizeToContent.Manual;
    }
    #endregion Constructor

    #region View/ViewModel Properties

    public RouteDirectionsViewModel ViewModel
    {
      get
      {
        return DataContext as RouteDirectionsViewModel;
      }
      set
      {
        DataContext = value;
      }
    }
    #endregion View/ViewModel Properties

    #region Event Handlers
    private void BaseView_Loaded(object sender, RoutedEventArgs e)
    {

      // Create the link
      var link = new CollectionViewLink();
      var preview = new DocumentPreviewControl();
      // Makes the preview a shared-size scope, so Grid columns with the same SharedSizeGroup
      // inside it size together.
      preview.SetValue(Grid.IsSharedSizeScopeProperty, true);
      preview.SetValue(DocumentViewerControl.CommandBarStyleProperty, CommandBarStyle.Ribbon);
      preview.DocumentSource = link;
      link.Margins = _previewMargins;
      link.CollectionView = CreateDirectionsCollectionView();

      // Use the route as the report header data.
      link.ReportHeaderData = ViewModel.Route;
      // The resource indexer gives null for a missing key. The cast then leaves the template null,
      // and it throws only if the resource is not a DataTemplate.
      link.ReportHeaderTemplate = (DataTemplate)Resources["reportHeaderTemplate"];

      link.DetailTemplate = (DataTemplate)Resources["travelStepTemplate"];

      // Group the direction steps by their segment.
      link.GroupInfos.Add(new GroupInfo((DataTemplate)Resources["groupHeaderTemplate"]));

      // Looked up through the application, not this view, and TryFindResource returns null if the
      // key is missing.
      link.PageFooterTemplate = (DataTemplate)Application.Current.TryFindResource("pageFooterTemplate");

      // Background priority delays the build until higher-priority dispatcher work queued after
      // Loaded has run.
      ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
      {
        link.CreateDocument(false);

        // Replaces the XAML-defined content with the preview once the document has been created.
        Content = preview;
      });
    }

    #endregion Event Handlers

    #region Private Methods

    /// <summary>
    /// Gives the link its data and its one grouping level, which pairs with the single GroupInfo
    /// added in the Loaded handler.
    /// </summary>
    ICollectionView CreateDirectionsCollectionView()
    {
      CollectionViewSource viewSource = new CollectionViewSource();

      // Copies the items into an array, so the preview shows the items as they were when the view
      // loaded.
      viewSource.Source = ViewModel.DirectionItems.ToArray();
      viewSource.GroupDescriptions.Add(new PropertyGroupDescription("DirectionsSegment"));

      ICollectionView view = viewSource.View;
      return view;
    }
    #endregion Private Methods


  }

  #region Converters
  /// <summary>
  /// A multi-value converter that expects two values, the ContentControl used for resource lookup
  /// and the segment, and returns the matching template resource or null.
  /// </summary>
  public class RouteDirectionSegmentConverter : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Any other count of values, or wrong types below, yields null rather than an exception.
      if (values.Length != 2)
        return null;

      ContentControl e = values[0] as ContentControl;
      if (e == null)
        return null;

      IRouteDirectionSegment pw = values[1] as IRouteDirectionSegment;
      if (pw == null)
        return null;
      
      var segment = pw as RouteDirectionSegmentDepot;
      if (segment != null)
      {
        // Depot segments map to four templates by the mid-route flag and the direction type. Any
        // type other than DepartFrom uses a "to" template, so a final return to the depot gets
        // toDepotTemplate.
        if (!segment.IsMidRouteDepot)
        {
          if (segment.SegmentDirectionType == RouteDirectionSegmentType.DepartFrom)
          {
            return e.TryFindResource("fromDepotTemplate");
          }
          else
          {
            return e.TryFindResource("toDepotTemplate");
          }
        }
        else
        {
          if (segment.SegmentDirectionType == RouteDirectionSegmentType.DepartFrom)
          {
            return e.TryFindResource("fromMidRouteDepotTemplate");
          }
          else
          {
            return e.TryFindResource("toMidRouteDepotTemplate");
          }
        }

      }
      else
      {
        var stopSegment = pw as RouteDirectionSegmentStop;
        if (stopSegment != null)
        {
          // The flags are checked in order and the first true one wins. A stop with none of them
          // set falls through to null.
          if (stopSegment.IsServiceableStop)
          {
            return e.TryFindResource("stopTemplate");
          }
          else  if (stopSegment.IsLayoverStop)
          {
            return e.TryFindResource("layoverStopTemplate");
          }
          else if (stopSegment.IsMaintenanceStop)
          {
            return e.TryFindResource("maintenanceStopTemplate");
          }
          else if (stopSegment.IsNonServiceableStop)
          {
            return e.TryFindResource("nonServiceableStopTemplate");
          }
        }
      }

      // Also reached for segments that are neither depot nor stop types.
      return null;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      // The converter only works one way; no target value maps back to its sources.
      throw new NotSupportedException();
    }
  }
  #endregion Converters
}
