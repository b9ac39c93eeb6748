using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using System;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  /// <summary>
  /// The Manifest explorer-specific view model
  /// </summary>
  public abstract class ExplorerViewModel : BaseViewModel
  {
    private IDataTreeNode _displayedNode;
    private bool _isFrozen;
    private IDataStore _dataStore;
    private CannedViewConfigurationArgs _cannedViewConfigurationArgs;
    private string _titleOverride;
    private string _additionalDisplayedNodeDetails;

    /// <summary>
    /// Initializes a new instance of the <see cref="ExplorerViewModel"/> class.
    /// </summary>
    public ExplorerViewModel()
    {
      // The abstract DefaultTitleForType runs from this base constructor, before any derived
      // constructor body, so an override must not depend on fields that the derived class sets in
      // its own constructor.
      UpdateTitle(DefaultTitleForType());
    }

    /// <summary>
    /// Gets or sets the data store for the view
    /// </summary>
    public IDataStore DataStore
    {
      get { return _dataStore; }
      set
      {
        // Unsubscribing needs the old store, so this must run before the field is overwritten.
        // There is no equality check, so reassigning the same store unsubscribes and then
        // resubscribes, leaving one subscription per event.
        HandleDataStoreChanged(_dataStore, value);
        _dataStore = value;
        OnPropertyChanged("DataStore");
      }
    }

    /// <summary>
    /// Gets or sets a value indicating the data element represented by the view
    /// </summary>
    public IDataTreeNode DisplayedNode
    {
      get { return _displayedNode; }
      set
      {
        if (_displayedNode != value)
        {
          // The field is assigned before HandleDisplayedNodeChanged because that method reads
          // DisplayedNode and _displayedNode.
          _displayedNode = value;
          HandleDisplayedNodeChanged();
          OnPropertyChanged("DisplayedNode");
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the exploration view should respond to incoming events and update the view
    /// </summary>
    public bool IsFrozen
    {
      get { return _isFrozen; }
      set
      {
        _isFrozen = value;
        OnPropertyChanged("IsFrozen");
      }
    }

    /// <summary>
    /// Gets or sets the canned view configuration arguments for this explorer.
    /// </summary>
    /// <value>The canned view configuration arguments.</value>
    public CannedViewConfigurationArgs CannedViewConfigurationArgs
    {
      get { return _cannedViewConfigurationArgs; }
      set
      {
        _cannedViewConfigurationArgs = value;
        OnPropertyChanged("CannedViewConfigurationArgs");
      }
    }

    /// <summary>
    /// Gets or sets an optional title override for the explorer
    /// </summary>
    public string TitleOverride
    {
      get { return _titleOverride; }
      set
      {
        _titleOverride = value;
        // Setting the override to null keeps the current title. The title only goes back to the
        // node's or the default title on the next DisplayedNode change.
        if (value != null)
        {
          UpdateTitle(value);
        }

        OnPropertyChanged("TitleOverride");
      }
    }

    /// <summary>
    /// Gets or sets the additional displayed node details.
    /// </summary>
    public string AdditionalDisplayedNodeDetails
    {
      get { return _additionalDisplayedNodeDetails; }
      set
      {
         if (_additionalDisplayedNodeDetails != value)
         {
           _additionalDisplayedNodeDetails = value;
           OnPropertyChanged("AdditionalDisplayedNodeDetails");
         }
      }
    }

    /// <summary>
    /// Gets the title implied by this view model, if none is flagged
    /// </summary>
    /// <returns>The default title ascribed to this type of view model</returns>
    protected abstract string DefaultTitleForType();

    /// <summary>
    /// Handles DataStore changed notifications.
    /// </summary>
    /// <param name="oldValue">The old value.</param>
    /// <param name="newValue">The new value.</param>
    private void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
    {
      if (oldValue != null)
      {
        // This detaches both handlers from the old store's aggregator so its events no longer
        // reach this view model.
        oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
        oldValue.LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Unsubscribe(RequestDisplayedNodesEventHandler);
      }

      if (newValue != null)
      {
        newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
        newValue.LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Subscribe(RequestDisplayedNodesEventHandler);
      }
    }

    /// <summary>
    /// Handle data tree updates
    /// </summary>
    /// <param name="o">The argument</param>
    protected abstract void DataTreeUpdatedEventHandler(object o);

    /// <summary>
    /// Populate a request payload with displayed nodes for which we are responsible.
    /// </summary>
    /// <param name="payload">The requestor's payload</param>
    private void RequestDisplayedNodesEventHandler(RequestDisplayedNodesPayload payload)
    {
      if (DisplayedNode != null)
      {
        // Each subscribed explorer adds its own node to the shared payload. An explorer with no
        // node adds nothing.
        payload.AddNode(DisplayedNode);
      }
    }

    /// <summary>
    /// Handles changing the title and additional route details, based on what we are currently displaying.
    /// </summary>
    private void HandleDisplayedNodeChanged()
    {
      // A non-null TitleOverride always wins, so the node-based title applies only when no
      // override is set.
      if (TitleOverride == null)
      {
        if (DisplayedNode != null)
        {
          UpdateTitle(DisplayedNode.Item.ToShortString());
        }
        else
        {
          UpdateTitle(TitleInfo.Title = DefaultTitleForType());
        }
      }

      // Only a Route item supplies extra details. Any other item, or no node, clears them so
      // details from a previous route are not shown.
      if (_displayedNode != null &&
          (_displayedNode.Item) is Route)
      {
        var route = (_displayedNode.Item) as Route;
        AdditionalDisplayedNodeDetails = route.ManifestAdditionalRouteDetails;
      }
      else
      {
        AdditionalDisplayedNodeDetails = null;
      }
    }
  }
}
