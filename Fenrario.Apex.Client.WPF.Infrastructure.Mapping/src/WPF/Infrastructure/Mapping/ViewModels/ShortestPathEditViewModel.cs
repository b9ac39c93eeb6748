/*
 * A map view model that builds a shortest path from map clicks. The first click stores a temporary
 * point. Each later click asks the map service, on a background thread, for the path from the last
 * point to the clicked one, and the returned arc endpoint IDs and points are appended to the
 * current ShortestPath. PathState decides which clicks and commands are accepted and sets the user
 * prompt. PathCollection holds only the current Path and is cleared and refilled after each
 * change, while Populate loads an already finished path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping;
using Fenrario.Base.Spatial;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
    public class ShortestPathEditViewModel : MapViewModel
    {
        #region Enumerations

        /// <summary>
        /// HasPath has the same value as PathCompleted, so comparisons and switch cases treat the
        /// two names as one state.
        /// </summary>
        public enum State
        {
            NewPath,
            FirstCoordinateSelected,
            RetrievingPath,
            HasArcEndpoints,
            PathCompleted,
            NoPath,
            HasPath = PathCompleted
        }

        #endregion

        #region Fields

        readonly IMapService _mapService;
        State _pathState;
        string _userPromptMessage;

        readonly IUserMessageService _userMessageService;

        #endregion

        #region Constructors

        public ShortestPathEditViewModel(IMapService mapService, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _mapService = mapService;
            _userMessageService = userMessageService;
            NewPathCommand = new DelegateCommandEx(NewPathCommandExecute, logger);
            CompletePathCommand = new DelegateCommandEx(CompletePathCommandExecute, CompletePathCommandCanExecute, logger);

            // These options, with endpoints loaded to nodes, go with every shortest-path request.
            CalculatorOptions = new TravelPathCalculatorOptions {LoadEndpointsToNodes = true};

            PathCollection = new ObservableCollectionEx<ShortestPath>();
            Path = new ShortestPath();
            PathCollection.Add(Path);

            // The view model starts in NoPath, so clicks are ignored until NewPathCommand runs.
            PathState = State.NoPath;
        }

        #endregion

        #region Public Methods

        public void AddCoordinateToPath(Coordinate coordinate)
        {
            // A click during RetrievingPath is dropped, which keeps at most one request per
            // segment in flight.
            if (PathState == State.PathCompleted || PathState == State.NoPath || PathState == State.RetrievingPath)
            {
                return;
            }

            // Example: clicking A sets both temporary points to A. Clicking B then requests A to B
            // and moves TemporaryLastPoint to B before the result arrives.
            if (PathState == State.NewPath)
            {
                PathState = State.FirstCoordinateSelected;
                Path.TemporaryFirstPoint = coordinate;
                Path.TemporaryLastPoint = coordinate;
            }
            else
            {
                PathState = State.RetrievingPath;
                GetPathInBackground(Path.TemporaryLastPoint.Value, coordinate);
                Path.TemporaryLastPoint = coordinate;
            }

            RefreshPath();
        }

        /// <summary>
        /// Replaces the path outright and marks it complete. The state becomes PathCompleted only
        /// when coordinates were given; the arc IDs are added either way.
        /// </summary>
        public void Populate(List<Coordinate> coordinates, List<NetworkArcEndpointID> arcEndpointIDs)
        {
            Path = new ShortestPath();
            PathCollection.Clear();
            PathCollection.Add(Path);

            Path.ArcEndpointIDs.AddRange(arcEndpointIDs);
            Path.PointPath = new PointPath(coordinates);
            Path.Complete = true;

            if (Path.PointPath.Any())
            {
                Fit(Path.PointPath);
            }

            PathState = coordinates.Any() ? State.PathCompleted : State.NoPath;
        }
        #endregion

        #region Protected Methods

        protected override void FitMapToAllItemsExecute()
        {
            // With no points, the map is left where it is.
            if (Path.PointPath != null && Path.PointPath.Any())
            {
                Fit(Path.PointPath);
            }
        }

        #endregion

        #region Public Properties

        public TravelPathCalculatorOptions CalculatorOptions { get; private set; }

        public ObservableCollectionEx<ShortestPath> PathCollection { get; private set; }

        public ShortestPath Path { get; private set; }

        public State PathState
        {
            get { return _pathState; }
            // No equality check and no notification for PathState itself; every assignment only
            // resets UserPromptMessage.
            set
            {
                _pathState = value;
                switch (_pathState)
                {
                    case State.NewPath:
                        UserPromptMessage = ProjectResources.FirstCoordinatePrompt;
                        break;

                    case State.FirstCoordinateSelected:
                        UserPromptMessage = ProjectResources.NextCoordinatePrompt;
                        break;

                    case State.RetrievingPath:
                        UserPromptMessage = ProjectResources.CalculatingPathPrompt;
                        break;

                    case State.HasArcEndpoints:
                        UserPromptMessage = ProjectResources.CompletePathPrompt;
                        break;

                    // Both finished and empty states prompt the user to start a new path.
                    case State.PathCompleted:
                    case State.NoPath:
                        UserPromptMessage = ProjectResources.NewPathPrompt;
                        break;
                }
            }
        }

        public string UserPromptMessage
        {
            get { return _userPromptMessage; }
            set
            {
                _userPromptMessage = value;
                OnPropertyChanged("UserPromptMessage");
            }
        }

        #endregion

        #region Public Commands

        public ICommand NewPathCommand { get; private set; }

        public ICommand CompletePathCommand { get; private set; }

        #endregion

        #region Helpers

        /// <summary>
        /// The same instance is removed and added back so collection observers see a change.
        /// </summary>
        private void RefreshPath()
        {
            PathCollection.Clear();
            PathCollection.Add(Path);
        }

        private void GetPathInBackground(Coordinate startCoordinate, Coordinate endCoordinate)
        {
            // The path is captured here so that a result arriving after NewPathCommand or Populate
            // has replaced Path is discarded.
            var path = Path;
            ThreadHelper.RunInBackground(() =>
            {
                TravelPathResult results = _mapService.GetShortestPath(new Common.Core.Models.Coordinate(startCoordinate),
                    new Common.Core.Models.Coordinate(endCoordinate), CalculatorOptions);

                // The result is applied on the UI thread, where Path, PathState and the collection
                // are changed.
                ThreadHelper.RunOnUI(() =>
                {
                    if (!ReferenceEquals(path, Path))
                        return;

                    Path.ArcEndpointIDs.AddRange(results.ArcEndpointIDs);

                    // The count covers all segments so far, so one earlier success is enough to
                    // allow completion.
                    if (Path.ArcEndpointIDs.Count > 0)
                        PathState = State.HasArcEndpoints;

                    // Whether this segment succeeded is judged only by this result's own IDs.
                    if (results.ArcEndpointIDs.Length > 0)
                    {
                        // This is a lazy query, so Last() below enumerates the returned points
                        // again.
                        var coordinates = results.Path.Points.Select(p => p.ToSpatial());
                        if (Path.PointPath == null)
                        {
                            Path.PointPath = new PointPath(coordinates);
                        }
                        else
                        {
                            Path.PointPath.AddPoints(coordinates);
                        }

                        // TemporaryLastPoint is overwritten with the last returned point, the end
                        // of the path geometry rather than the raw click, and the next segment
                        // starts from there.
                        Path.TemporaryFirstPoint = null;
                        Path.TemporaryLastPoint = coordinates.Last();

                        if (PathState != State.NoPath)
                        {
                            RefreshPath();
                        }
                    }
                    else
                    {
                        _userMessageService.ShowMessage(ProjectResources.PathCalculationErrorMessage,
                            ProjectResources.PathCalculationErrorCaption);

                        // On failure, TemporaryLastPoint keeps the clicked coordinate set before
                        // the request, so the next click starts from it. The state falls back to
                        // FirstCoordinateSelected when no segment exists yet.
                        PathState = Path.ArcEndpointIDs.Count == 0 ? State.FirstCoordinateSelected : State.HasArcEndpoints;
                    }
                });
            }, false);
        }
        #endregion

        #region Private Command Methods

        private void NewPathCommandExecute()
        {
            // Replacing Path makes any pending background result for the old path be ignored.
            Path = new ShortestPath();
            PathState = State.NewPath;
            RefreshPath();
        }

        private bool CompletePathCommandCanExecute()
        {
            // A path can be completed only once at least one segment has returned arc endpoints.
            return PathState == State.HasArcEndpoints;
        }

        private void CompletePathCommandExecute()
        {
            PathState = State.PathCompleted;
            Path.Complete = true;
            RefreshPath();
        }

        #endregion
    }
}
