namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Opens a new view that is DevExpress-aware within an Enterprise workspace. The Type property is the View type.
    /// </summary>
    public interface IOpenViewCommand : ICommand
    {
        /// <summary>
        /// Gets or sets the type of View to open.
        /// </summary>
        Type ViewType { get; set; }

        /// <summary>
        /// Gets or sets the name of the region that the command intends to open the View within.
        /// </summary>
        string TargetRegionName { get; set; }

        /// <summary>
        /// Gets or sets a user-defined parameter that will get passed to the targetted View.  This parameter is required by Views that utilize this type of control.
        /// </summary>
        object OpenViewParameter { get; set; }

        /// <summary>
        /// Gets or sets the view instance (assigned by the region manager, not the ViewModel) so we can track the original view instance.
        /// </summary>
        string ViewName { get; set; }
    }
}
