/*
 * Internal contract for a map view that takes domain entities to fit on its map, and exposes its
 * title, visibility, current viewport and closing.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    internal interface IFitOnMapView
    {
        string Title { get; }
        bool IsVisible { get; }

        void FitOnMap(IEnumerable<DomainEntity> items);
        void Close();
        Viewport CurrentViewport { get; }
    }
}
