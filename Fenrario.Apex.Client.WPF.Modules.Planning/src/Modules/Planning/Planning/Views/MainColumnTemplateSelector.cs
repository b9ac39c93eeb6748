/*
 * Picks the editor template for a grid cell. When the cell's row is a pattern-set or
 * recurring-order suggestion that carries an entity, it returns the "SearchResultTemplate"
 * resource; otherwise the base selector decides.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using static Fenrario.Apex.Client.Common.Core.Models.ServicePatternAnalyzerResult;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Provides means to dynamically select grid editor template depending on data.
    /// </summary>
    public class MainColumnTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainColumnTemplateSelector"/> class.
        /// </summary>
        public MainColumnTemplateSelector()
        {}

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            EditGridCellData cellData = (item as EditGridCellData);
            FrameworkElement element = container as FrameworkElement;

            Client.Common.Core.Models.DomainEntity entity = null;
            // Pattern-set rows are tried first. A row of any other type falls through to the
            // recurring-order check, and any remaining type leaves the entity null.
            ServicePatternSetSuggestionInfo patternSet = cellData.RowData.Row as ServicePatternSetSuggestionInfo;

            if (patternSet != null)
            {
                entity = patternSet.Entity;
            }
            else
            {
                RecurringOrderSuggestionInfo recurringOrder = cellData.RowData.Row as RecurringOrderSuggestionInfo;
                if(recurringOrder != null)
                {
                    entity = recurringOrder.Entity;
                }
            }

            if(entity != null)
            {
                // FindResource searches upward from the container's resources, so the template
                // must be defined somewhere above the cell, and the cast expects a DataTemplate.
                return (DataTemplate)element.FindResource("SearchResultTemplate");
            }

            return base.SelectTemplate(item, container);
        }
    }
}
