/*
 * Event data that pairs a mapped flag with the manifest component view model it refers to. Both
 * are exposed as public fields.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
    public class IsMappedValueChangedEventArgs : EventArgs
    {
        public Boolean IsMapped;
        public IManifestComponentViewModel ManifestComponentViewModel;
    }

}
