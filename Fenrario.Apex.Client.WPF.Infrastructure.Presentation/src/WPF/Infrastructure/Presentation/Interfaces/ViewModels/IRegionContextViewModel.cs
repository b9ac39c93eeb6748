using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Exposes the current and default business unit, region and depot. The lists are get-only,
    /// while the current and default selections are settable.
    /// </summary>
    public interface IRegionContextViewModel : IBaseViewModel
    {
        #region Properties              
        /// <summary>
        /// Gets a list of all the business units in the session.
        /// </summary>
        List<BusinessUnit> AllBusinessUnits { get; }

        /// <summary>
        /// Gets a list of all the regions within the current business unit.
        /// </summary>
        List<Region> RegionsInCurrentBusinessUnit { get; }

        /// <summary>
        /// Gets a list of all the depots within the current region.
        /// </summary>
        List<Depot> DepotsInCurrentRegion { get; }                

        /// <summary>
        /// Gets or sets the current business unit.
        /// </summary>
        BusinessUnit CurrentBusinessUnit { get; set; }

        /// <summary>
        /// Gets or sets the current region.
        /// </summary>
        Region CurrentRegion { get; set; }

        /// <summary>
        /// Gets or sets the current depot.
        /// </summary>
        Depot CurrentDepot { get; set; }

        /// <summary>
        /// Gets and sets the default business unit entity for the user.
        /// </summary>
        BusinessUnit DefaultBusinessUnit { get; set; }   

        /// <summary>
        /// Gets and sets the default region entity for the user.
        /// </summary>
        Region DefaultRegion { get; set; }  

        /// <summary>
        /// Gets and sets the default depot entity for the user.
        /// </summary>
        Depot DefaultDepot { get; set; }

        /// <summary>
        /// Gets and sets if the changes should be applied as the default enterprise level.
        /// </summary>
        bool SetAsDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a boolean indicating whether the changes can be applied as the default enterprise level.
        /// </summary>
        bool CanSetAsDefault
        {
            // Get-only, and the interface does not link it to SetAsDefault. SetAsDefault can still
            // be set while this is false, so the implementation decides what happens then.
            get;
        }

        /// <summary>
        /// Gets the <see cref="ICommand"/> instance representing the click action on the Ok/Switch button on the UI.
        /// </summary>
        ICommand SwitchToCurrentRegionContextCommand
        {
            get;
        }
        #endregion
    }
}
