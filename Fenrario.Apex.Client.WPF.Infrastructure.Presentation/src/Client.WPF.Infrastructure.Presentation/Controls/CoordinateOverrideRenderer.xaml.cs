/*
 * A renderer control for coordinate overrides whose constructor only loads its markup through
 * InitializeComponent, so its content and bindings come from that markup.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public partial class CoordinateOverrideRenderer : ICoordinateOverrideRenderer
    {
        #region Constructors ---------------------------------------------------------------------

        public CoordinateOverrideRenderer()
        {
            InitializeComponent();
        } //End ctor.

        #endregion Constructors
    } //End class.
} //End namespace.
