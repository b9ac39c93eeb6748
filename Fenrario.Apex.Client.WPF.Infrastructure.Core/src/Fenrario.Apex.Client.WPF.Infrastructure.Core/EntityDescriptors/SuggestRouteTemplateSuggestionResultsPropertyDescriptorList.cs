/*
 * Extends the route-template column set with one leading column that shows the extra distance a
 * suggestion would add. Every descriptor from the base list follows it.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class SuggestRouteTemplateSuggestionResultsPropertyDescriptorList : RouteTemplatePropertyDescriptorList
    {
        public SuggestRouteTemplateSuggestionResultsPropertyDescriptorList(IUnityContainer container,
            SingleRegionContext regionContext) : base(container,
            regionContext)
        {
            AddDescriptors();
        }

        private void AddDescriptors()
        {
            // The column reads the path SuggestRouteTemplateResultSuggestion.DeltaDistance.Value
            // on RouteTemplate. It reuses the format expression from Route.TotalDistanceValidator,
            // so the added distance is formatted with that same expression.
            var deltaDistanceProperty = new EntityPropertyDescriptor("suggest_route_template_result_suggestion_delta_distance",
                "SuggestRouteTemplateResultSuggestion.DeltaDistance.Value", typeof(RouteTemplate))
            {
                Title = Resources.ProjectResources.SuggestRouteTemplateResultAdditionalDistanceTitle,
                Type = typeof(string),
                FormatExpression = Route.TotalDistanceValidator.Expression,
                ListViewLockMode = FixedStyle.Left,
                ListColumnSortIndex = 0
            };

            Insert(0, deltaDistanceProperty);
        }
    }
}
