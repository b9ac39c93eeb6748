using System;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
  /// <summary>
  /// Interface definition for an address view model.
  /// </summary>
  public interface IAddressViewModel : IEditableViewModel
  {
    /// <summary>
    /// Gets or sets the first address line.
    /// </summary>
    string AddressLine1 { get; set; }

    /// <summary>
    /// Gets or sets the second address line.
    /// </summary>
    string AddressLine2 { get; set; }

    /// <summary>
    /// Gets or sets the cross street.
    /// </summary>
    string CrossStreet { get; set; }

    /// <summary>
    /// Gets the locality view model.
    /// </summary>
    ILocalityViewModel LocalityViewModel { get; }

    /// <summary>
    /// Populates the view model from the specified address.
    /// </summary>
    /// <param name="item">The address.</param>
    void Populate(Address item);

    /// <summary>
    /// Prepares the specified address from the view model.
    /// </summary>
    /// <param name="item">The address.</param>
    void Prepare(Address item);

    /// <summary>
    /// Raised when the address has changed.
    /// </summary>
    event EventHandler AddressChanged;

    /// <summary>
    /// Validates the address.
    /// </summary>
    /// <returns>The validation result.</returns>
    ValidationResult Validate();
  }
}
