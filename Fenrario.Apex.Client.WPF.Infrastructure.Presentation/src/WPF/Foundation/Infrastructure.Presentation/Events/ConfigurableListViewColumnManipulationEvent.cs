/*
 * A Prism event that is published when a column of a configurable list grid is manipulated. Its
 * payload names the grid control, the column, the kind of manipulation and the view configuration
 * involved.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{

    public class ConfigurableListViewColumnManipulationEvent : CompositePresentationEvent
    <
        ConfigurableListViewColumnManipulationEventPayload
    >
    { }

    /// <summary>
    /// All four properties are settable, and subscribers receive whatever the publisher filled in.
    /// </summary>
    public class ConfigurableListViewColumnManipulationEventPayload
    {
        public BaseGridControl      GridControl         { get; set; }
        public GridColumn           Column              { get; set; }
        public ColumnManipulationType Type              { get; set; }
        public EntityViewConfiguration  ViewConfiguration   { get; set; }
    }
}
