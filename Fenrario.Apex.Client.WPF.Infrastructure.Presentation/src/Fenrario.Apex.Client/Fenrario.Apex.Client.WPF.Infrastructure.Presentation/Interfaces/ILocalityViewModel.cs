/*
 * Contract for a Locality editor in which Populate and Prepare each take a Locality. The editable
 * state is five administrative division values with get-only labels, a country with its ISO3
 * abbreviation, a postal code with a HasPostalCodes flag, and a ForceUpperCase flag, plus a
 * Validate method.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface ILocalityViewModel : IEditableViewModel
    {
        #region Properties

        string AdminDivision1 { get; set; }
        string AdminDivision2 { get; set; }
        string AdminDivision3 { get; set; }
        string AdminDivision4 { get; set; }
        string AdminDivision5 { get; set; }

        string AdminDivision1Label { get; }
        string AdminDivision2Label { get; }
        string AdminDivision3Label { get; }
        string AdminDivision4Label { get; }
        string AdminDivision5Label { get; }

        string CountryISO3Abbr { get; set; }
        Country Country { get; set; }
        bool HasPostalCodes { get; set; }
        string PostalCode { get; set; }
        bool ForceUpperCase { get; set; }

        #endregion

        #region Methods

        void Populate(Locality item);
        void Prepare(Locality item);

        #endregion

        /// <summary>
        /// The event uses plain EventHandler, so its arguments carry no locality data.
        /// </summary>
        event EventHandler LocalityChanged;

        ValidationResult Validate();
    }
}
