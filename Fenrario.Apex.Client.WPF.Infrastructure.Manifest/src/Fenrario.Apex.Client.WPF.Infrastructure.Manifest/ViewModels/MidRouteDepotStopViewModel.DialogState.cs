/*
 * Holds the dialog-facing state of the mid-route depot stop editor: the save and close commands,
 * the close request event, the entity being edited, and the stop the new stop is placed against
 * and where. OverrideReloadServiceTime keeps ReloadTimeOverride in step with it, so the override
 * is either null or a concrete time.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
public partial class MidRouteDepotStopViewModel
{
	public bool IsNew {get; set;}
    public System.Windows.Input.ICommand SaveCommand { get; private set; }  
    public System.Windows.Input.ICommand Close { get; private set; }  

	public event Action<object> RequestClose;

    public MidRouteDepotStop MidRouteDepotStop { get; set; }

    public bool IsCancelled
    {
        get { return _isCancelled; }
        set
        {
            if (_isCancelled != value)
            {
                _isCancelled = value;
                OnPropertyChanged("IsCancelled");
            }
        }
    }

    public bool OverrideReloadServiceTime
    {
        get { return _overrideReloadServiceTime; }
        set
        {
            if (_overrideReloadServiceTime != value)
            {
                _overrideReloadServiceTime = value;
                // Turning the override off clears the time to null. Turning it on keeps an
                // existing value, so 00:15 stays 00:15, and fills in TimeSpan.Zero only when no
                // time is set.
                if (_overrideReloadServiceTime == false)
                {
                    ReloadTimeOverride = null;
                }
                else
                {
                    if (ReloadTimeOverride == null)
                    {
                        ReloadTimeOverride = TimeSpan.Zero;
                    }
                }
            }
        }
    }

   public Stop AssociatedStop { get; set; }

   public OnStopPlacement.Position PlacementPosition { get; set; }
}
}
