namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Windows;

    /// <summary>
    /// Interface that must be implemented by the PlanningSessionHasUnsavedChangesMessageBox utility.
    /// </summary>
    public interface IPlanningSessionHasUnsavedChangesMessageBox
    {
        /// <summary>
        /// Gets a value indicating whether [allow unsaved changes].
        /// </summary>
        bool AllowUnsavedChanges { get; set; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>When the user clicks one of the buttons on the message box, the dialog should close.  If the user clicks "DISCARD", that will cause the execution of the method to return true (meaning confirmation).  When the user
        /// clicks on CANCEL, the execution of the method should return false.
        /// Should return null in case the message box fails to show.
        /// </returns>
        bool? ShowDialog();

        /// <summary>
        /// Gets the result of the MessageBox - if DISCARD, then true.  If CANCEL, then return false.
        /// </summary>
        /// <returns>A message box result</returns>
        MessageBoxResult GetResult();
    }
}
