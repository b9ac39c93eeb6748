/*
 * Contract for an editable, change-notifying view model over a NetworkHazmatTypeFlags value. It
 * exposes the combined flags plus nine boolean properties, Class1Checked through Class9Checked,
 * for check-box binding.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    #region Using Directives

    using System.ComponentModel;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    #endregion

    /// <summary>
    /// Provides contract of the <see cref="Fenrario.Apex.Client.Common.Core.Models.NetworkHazmatTypeFlags"/> ViewModel.
    /// </summary>
    public interface IHazmatClassificationsViewModel : IEditableViewModel, INotifyPropertyChanged
    {
        NetworkHazmatTypeFlags HazmatClassifications { get; set; }
        /// <summary>
        /// The interface does not tie these nine booleans to HazmatClassifications. Keeping them
        /// consistent with the flags value is up to each implementation.
        /// </summary>
        bool Class1Checked { get; set; }
        bool Class2Checked { get; set; }
        bool Class3Checked { get; set; }
        bool Class4Checked { get; set; }
        bool Class5Checked { get; set; }
        bool Class6Checked { get; set; }
        bool Class7Checked { get; set; }
        bool Class8Checked { get; set; }
        bool Class9Checked { get; set; }
    }
}
