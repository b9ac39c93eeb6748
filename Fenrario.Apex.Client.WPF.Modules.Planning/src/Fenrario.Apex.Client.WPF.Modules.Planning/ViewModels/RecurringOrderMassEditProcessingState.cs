namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// The states of a recurring order mass edit: ready to save, saving its orders, and completed.
    /// </summary>
    public enum RecurringOrderMassEditProcessingState
    {
        Ready,
        /// <summary>
        /// Closing the dialog and starting another save are blocked only in this state.
        /// </summary>
        Saving,
        Completed
    }
}
