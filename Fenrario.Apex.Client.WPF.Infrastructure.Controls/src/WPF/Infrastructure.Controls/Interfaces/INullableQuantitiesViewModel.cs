namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    #region Using Directives

    using System.ComponentModel;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    #endregion

    /// <summary>
    /// Provides contract of the <see cref="Quantities"/>.
    /// Nullable version to allow proper wire-up and validation leveraging  INotifyPropertyChanged.
    /// </summary>
    public interface INullableQuantitiesViewModel : IEditableViewModel, INotifyPropertyChanged
    {
        decimal Size1 { get; set; }
        decimal Size2 { get; set; }
        decimal Size3 { get; set; }
        bool QuantitiesEnabled { get; set; }
        /// <summary>
        /// Populate loads the edited values from a Quantities item, and Prepare builds a Quantities
        /// from them.
        /// </summary>
        void Populate(Quantities item);
        Quantities Prepare();
        /// <summary>
        /// ValidationResult is the WPF System.Windows.Controls type.
        /// </summary>
        ValidationResult Validate();
    }
}
