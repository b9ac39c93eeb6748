using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition for a CompositeExpressionViewModel.
  /// </summary>
  public interface ICompositeExpressionViewModel<T> : IBaseViewModel
  {
    /// <summary>
    /// Adds a comparison expression to the viewmodel to represent the comparison expression.
    /// </summary>
    /// <param name="expression">The respective comparison expression.</param>
    void AddComparisonExpression(ComparisonExpressionBase expression);

    /// <summary>
    /// Adds a composite expression to the viewmodel.
    /// </summary>
    /// <param name="expression">The composite expression with all of it's children.</param>
    /// <param name="createBlankComparisonExpression">Denotes whether to create a blank comparison
    /// expression as a default.</param>
    void AddCompositeExpression(CompositeExpressionBase expression, bool createBlankComparisonExpression = true);

    /// <summary>
    /// Gets or sets the composite expression within the viewmodel.
    /// </summary>
    CompositeExpressionBase CompositeExpression { get; set; }

    /// <summary>
    /// Gets viewmodels within the entire heirarchy.
    /// </summary>
    ObservableCollection<IBaseViewModel> AllViewModels { get; set; }

    /// <summary>
    /// The delete command to attach.
    /// </summary>
    ICommand DeleteCommand { get; }

    /// <summary>
    /// The command to add a comparison expression from this expression node.
    /// </summary>
    ICommand AddComparisonExpressionCommand { get; }

    /// <summary>
    /// The command to add a composite expression from this expression node.
    /// </summary>
    ICommand AddCompositeExpressionCommand { get; }

    /// <summary>
    /// Triggers when Delete has been requested for the composite expression.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    event EventHandler Delete;

    /// <summary>
    /// Gets or sets a flag to denote whether or not the composite expression is expanded.
    /// </summary>
    bool IsExpanded { get; set; }

    /// <summary>
    /// Gets or sets a flag to denote whether or not the composite expression is selected.
    /// </summary>
    bool IsSelected { get; set; }

    /// <summary>
    /// Gets or sets a flag to denote whether or not the composite expression is the first composite expression
    /// within it's parent's collection.
    /// </summary>
    bool IsFirst { get; set; }

    /// <summary>
    /// Gets or sets a flag to denote whether or not the composite expression can be deleted.
    /// </summary>
    bool CanDelete { get; }

    /// <summary>
    /// Gets or sets the header text for the composite expression.
    /// </summary>
    string CompositeExpressionTooltip { get; }

    /// <summary>
    /// Gets or sets the type for creating new comparison expressions.
    /// </summary>
    Type ComparisonExpressionType { get; set; }

    /// <summary>
    /// Gets or sets the parent composite expression viewmodel.
    /// </summary>
    ICompositeExpressionViewModel<T> ParentViewModel { get; set; }

    /// <summary>
    /// Gets or sets the event method to execute when a comparison expression is about to be removed from the query expression.
    /// </summary>
    event Action RemovingQueryExpression;

    /// <summary>
    /// This is the mapping container name from which the filter was created.  This is used by the filter management
    /// process to store and look up cached values for filter options.  This cached information often 
    /// partially addresses the desire to dynamically have operators respond to values in
    /// the parent entity being filtered.  For example if the flag EnforcePositiveValues
    /// is set, then the filter tool can have the equal operator selected and can allow entering of
    /// values while limiting a value to something >= 0.
    /// NOTE: This value will only have a value when is populate at the highest level of the filter hierarchy.
    /// The value is otherwise not populated at any other level of the hierarchy (children in
    /// other words).
    /// </summary>
    string ContainerMappingName { get; set; }
  }
}
