/*
 * Lets a view match a view type and parameter, initialize itself, and handle bring-to-front
 * requests.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    public interface IViewActivationAware
    {
        bool CompareViews(Type viewType, object parameter);
        event EventHandler RequestBringToFront;
        void BringToFront(object parameter);
        void Initialize(object parameter);
    }
}
