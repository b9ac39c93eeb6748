using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// Represents a control item in an application bar.
    /// </summary>
    public class ApplicationBarControlItem : IApplicationBarControlItem
    {
        /// <inheritdoc/>
        public string Identifier { get; set; }

        /// <inheritdoc/>
        public string Caption { get; set; }

        /// <inheritdoc/>
        public string ToolTip { get; set; }

        /// <inheritdoc/>
        public Type ControlItemType { get; set; }

        /// <inheritdoc/>
        public bool AllowHide { get; set; }

        /// <inheritdoc/>
        public PurchasableFeaturesEx? PurchasableFeature { get; set; }
    }
}
