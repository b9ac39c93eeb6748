using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
    /// <summary>
    /// Viewmodel of a daily pass. Unlike IDailyPassTemplateViewModel, it also holds the
    /// DailyPassTemplate the pass is built from.
    /// </summary>
    public interface IDailyPassViewModel
    {
        /// <summary>
        /// Gets the daily pass template that this viewmodel is working on
        /// </summary>
        DailyPassTemplate DailyPassTemplate { get; set; }

        /// <summary>
        /// Gets the Identifier for the daily pass.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        /// Gets the Description for the daily pass.
        /// </summary>
        string Description { get; set; }

    }
}
