/*
 * Prism event whose payload pairs a toolbar button link with a bool new value and an optional
 * toolbar layout key. The key is a nullable Guid, so subscribers must handle a null key. All three
 * values are set in the constructor but stay publicly settable, so any subscriber can change them
 * for later ones.
 */
using System;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class EntityToolbarButtonVisibilityChangedEvent : CompositePresentationEvent<EntityToolbarButtonVisibilityChangedPayload>
    {
    }

    public class EntityToolbarButtonVisibilityChangedPayload
    {
        public EntityToolbarButtonVisibilityChangedPayload(Guid? toolbarLayoutKey, DevExpress.Xpf.Bars.BarButtonItemLink barButtonItemLink, bool newValue)
        {
            ToolbarLayoutKey = toolbarLayoutKey;
            BarButtonItemLink = barButtonItemLink;
            NewValue = newValue;
        }

        public Guid? ToolbarLayoutKey { get; set; }
        public DevExpress.Xpf.Bars.BarButtonItemLink BarButtonItemLink { get; set; }
        public bool NewValue { get; set; }
    }
}
