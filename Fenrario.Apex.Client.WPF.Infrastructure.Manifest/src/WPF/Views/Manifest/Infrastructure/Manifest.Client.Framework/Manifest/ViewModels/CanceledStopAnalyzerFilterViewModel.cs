/*
 * Filters canceled-stop routes through two fixed canned views, and BuildExpressions always adds a
 * fixed cancelled-stop criterion to the query expressions. The constructor registers both canned
 * views and makes the default one active. DefaultViewConfigurationKey points the default at the
 * "all" view through a static GUID, so the default is available before any instance field is set.
 * The second canned view narrows the first with a needs-attention condition.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CanceledStopAnalyzerFilterViewModel : FilterViewModel<CanceledStopRoute>
    {
        /// <summary>
        /// Fixed keys for the two canned views; the first is also returned as the default view
        /// configuration key.
        /// </summary>
        private static readonly Guid _allConfigGuid = new Guid("4dd98a0e-7e6a-449d-8062-82bf9a327de0");
        private static readonly Guid _unacknowledgedConfigGuid = new Guid("86de8709-5f4e-49a8-af08-373839e1ac19");

        private readonly SimpleExpressionBase _routesWithCanceledStopsExpression;

        public CanceledStopAnalyzerFilterViewModel(ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator,
            IUnityContainer container, ITitleViewModel titleViewModel, CorePersistableSettings persistableSettings, IUserMessageService userMessageService, ICustomLogger logger)
            : base(serverPersistableDataService, eventAggregator, container, titleViewModel, persistableSettings, userMessageService, logger)
        {
            BuildCannedViewConfigurations();
            ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
            
            // Matches routes where Stops.IsCancelled is true and Stops.CancelSource is either
            // System or ClientApplication; stops cancelled from any other source do not match.
            _routesWithCanceledStopsExpression = new AndExpression
            {
                Expressions = new SimpleExpressionBase[]
                {
                    new EqualToExpression
                    {
                        PropertyName = "Stops.IsCancelled",
                        Value = true
                    },
                    new OrExpression
                    {
                        Expressions = new SimpleExpressionBase[]
                        {
                            new EqualToExpression
                            {
                                PropertyName = "Stops.CancelSource",
                                Value = ManipulationSource.System
                            },
                            new EqualToExpression
                            {
                                PropertyName = "Stops.CancelSource",
                                Value = ManipulationSource.ClientApplication
                            }
                        }
                    },
                }
            };
        }

        protected override Guid DefaultViewConfigurationKey
        {
            get { return _allConfigGuid; }
        }

        /// <summary>
        /// The fixed cancelled-stop expression is appended after whatever the base filter builds,
        /// so user filters can narrow the results but never remove this condition.
        /// </summary>
        protected override List<SimpleExpressionBase> BuildExpressions()
        {
            var expressions = base.BuildExpressions();

            expressions.Add(_routesWithCanceledStopsExpression);

            return expressions;
        }

        /// <summary>
        /// Both canned views turn off column and sorting setup; the second adds a
        /// Stops.CancelNeedsAttention equals true condition to its own expressions.
        /// </summary>
        private void BuildCannedViewConfigurations()
        {
            var allViewConfiguration = BuildCannedViewConfiguration(_allConfigGuid,
                ProjectResources.AllCanceledStopRoutesCaption);
            allViewConfiguration.AllowColumnSetup = false;
            allViewConfiguration.AllowSortingSetup = false;
            // Each view is registered under its own key and display name.
            AddCannedViewConfiguration(allViewConfiguration.Key, allViewConfiguration.Name, allViewConfiguration);

            var acknowledgedViewConfig = BuildCannedViewConfiguration(_unacknowledgedConfigGuid,
                ProjectResources.UnacknowledgedCanceledStopRoutesCaption);
            acknowledgedViewConfig.Expressions.Add(new EqualToExpression
            {
                PropertyName = "Stops.CancelNeedsAttention",
                Value = true
            });
            acknowledgedViewConfig.AllowColumnSetup = false;
            acknowledgedViewConfig.AllowSortingSetup = false;
            AddCannedViewConfiguration(acknowledgedViewConfig.Key, acknowledgedViewConfig.Name, acknowledgedViewConfig);
        }
    }
}
