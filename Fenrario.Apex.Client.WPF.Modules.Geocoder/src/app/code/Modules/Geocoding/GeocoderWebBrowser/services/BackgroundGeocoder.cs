/*
 * Base class for candidate fetchers. The subclass's RetrieveCandidates runs inside a background
 * worker's DoWork handler. The completion handler passes the results to ProcessCandidates and then
 * raises RetrieveCompleted. A request made while the worker is busy asks the worker to cancel and
 * sets CancelledPriorRequest. The completion handler then starts one fresh run, so several
 * requests made during one run collapse into a single retry. Subclasses provide both retrieval and
 * processing and can use ComputeDistance against CurrentServiceLocation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Helpers;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Math = System.Math;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Services
{
  public abstract class BackgroundGeocoder
  {
    #region Private Members
    private readonly ApplicationBackgroundWorker _bgRetriever;
    private readonly IUnityContainer _container;
    private readonly ICustomLogger _logger;
    #endregion

    #region Events
    public event EventHandler RetrieveCompleted;
    #endregion

    #region Properties
    public ServiceLocation CurrentServiceLocation { get; set; }
    public bool RetrieveParsedQueryAddress { get; set; }
    public bool CancelledPriorRequest { get; set; }
    #endregion

    #region Constructors
    protected BackgroundGeocoder(IUnityContainer container, ICustomLogger logger)
    {
      _container = container;
      _logger = logger;
      _bgRetriever = new ApplicationBackgroundWorker();
      _bgRetriever.DoWork += bgRetriever_DoWork;
      _bgRetriever.RunWorkerCompleted += bgRetriever_RunWorkerCompleted;
      _bgRetriever.WorkerSupportsCancellation = true;
    }

    #endregion

    #region Methods


    /// <summary>
    /// Synchronized on the instance, so the busy check and the start or cancel happen together.
    /// CancelAsync only requests cancellation; the restart is driven by the flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RetrieveCandidatesAsync()
    {
      if (!_bgRetriever.IsBusy)
      {
        _bgRetriever.RunWorkerAsync();
      }
      // If there is an outstanding call then we will reset the flag and resubmit fetch
      else
      {
        _bgRetriever.CancelAsync();
        CancelledPriorRequest = true;
        _logger.LogInfo("Request to Retrieve Geocode Candidate List was made, but the bgWorker is busy with a prior request. Prior request will be cancelled and a new request will be made.");
      }
    }

    private void bgRetriever_DoWork(object sender, DoWorkEventArgs args)
    {
      args.Result = GetData();
    }

    /// <summary>
    /// Whatever the outcome (error, cancelled or success), a pending re-request is started
    /// afterwards. The flag is cleared before restarting so that the rerun does not trigger yet
    /// another run unless a new request arrives.
    /// </summary>
    private void bgRetriever_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
    {
      if (args.Error != null)
      {
        _logger.LogError("Worker thread for GetItems in view model errored out.", args.Error);
      }
      else if (args.Cancelled)
      {
        _logger.LogWarning("Worker thread for GetItems in view model cancelled.");
      }
      else
      {
        DataLoadResult loadResults = (DataLoadResult)args.Result;
        UpdateModel(loadResults);
      }

      if (CancelledPriorRequest)
      {
        CancelledPriorRequest = false;
        RetrieveCandidatesAsync();
      }
    }

    protected abstract List<IGeocodeCandidate> RetrieveCandidates();
    public abstract void ProcessCandidates(List<IGeocodeCandidate> candidates);

    private DataLoadResult GetData()
    {
      DataLoadResult loadResults = Retrieve();

      return loadResults;
    }

    private void UpdateModel(DataLoadResult loadResults)
    {
      ProcessCandidates(loadResults.entities);

      if (RetrieveCompleted != null)
      {
        RetrieveCompleted(this, EventArgs.Empty);
      }
    }


    /// <summary>
    /// Rounds the distance to four decimals, so 1.234567 becomes 1.2346, and keeps its unit. When
    /// the helper returns null, candidate.Distance is left as it was.
    /// </summary>
    protected void ComputeDistance(IGeocodeCandidate candidate)
    {
      if (candidate != null && CurrentServiceLocation != null)
      {
        Distance distance = DistanceCalculationHelper.CalculateDistanceBetween(candidate.Coordinate,
          CurrentServiceLocation.Coordinate);

        if (distance != null)
        {
          candidate.Distance = new Distance() { Value = Math.Round(distance.Value, 4), Unit = distance.Unit };
        }
      }
      else
      {
        _logger.LogWarning("Attempting to compute distance between two invalid points!");
      }
    }

    /// <summary>
    /// A null list from RetrieveCandidates becomes an empty list. If RetrieveCandidates throws, the
    /// exception is logged and not rethrown, and entities stays null. ProcessCandidates must
    /// therefore handle a null argument.
    /// </summary>
    private DataLoadResult Retrieve()
    {
      var entity = new DataLoadResult { totalItems = 0, entities = null };

      try
      {
        var candidates = RetrieveCandidates();

        if (candidates != null)
        {
          entity.totalItems = candidates.Count;
          entity.entities = new List<IGeocodeCandidate>();

          foreach (IGeocodeCandidate can in candidates)
          {
            entity.entities.Add(can);
          }
        }
        else
        {
          entity.totalItems = 0;
          entity.entities = new List<IGeocodeCandidate>();
        }
      }
      catch (Exception ex)
      {
        _logger.LogError("Failed to retrieve data and update model.", ex);
      }

      return entity;
    }

    #endregion

    /// <summary>
    /// Carries the results from DoWork to the completion handler through args.Result.
    /// </summary>
    private struct DataLoadResult
    {
      public int totalItems;
      public List<IGeocodeCandidate> entities;
    }
  }
}
