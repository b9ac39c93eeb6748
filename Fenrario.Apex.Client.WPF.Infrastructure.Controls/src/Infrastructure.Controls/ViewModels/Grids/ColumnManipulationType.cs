namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Informs UI views what to change per given view model supplied layout specifications.
    /// Supports modifications to common column attributes that can be (un)set.
    /// </summary>
    public enum ColumnManipulationType
    {
        /// <summary>
        /// Specifies that a column width has been modified by the view model.
        /// </summary>
        Width,
        /// <summary>
        /// Specifies that a column presence in the grid has been modified by the view model.
        /// </summary>
        IsVisible,
        /// <summary>
        /// Specifies that a column visible index has been modified by the view model.
        /// </summary>
        VisibleIndex,
        /// <summary>
        /// Specifies that a column sorting has been modified by the view model.
        /// Includes SortOrder and TotalSummaryType by default.
        /// </summary>
        Sort,
        /// <summary>
        /// Specifies that a column fixed state / position has been modified by the view model.
        /// </summary>
        Fixed
    }
}
