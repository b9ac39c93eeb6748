/*
 * Change-notifying properties for the depot, load action and reload time chosen in the dialog.
 * Saving reads them to build the route service call.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
public partial class MidRouteDepotStopViewModel
{
   	public Depot Depot
	{
		get { return _depot; }
		set
		{
			if (_depot != value)
			{
				_depot = value;
				OnPropertyChanged("Depot");
			}
			// Runs even when the depot is unchanged, so the lookup text is always refreshed from
			// the depot's ToString. A null depot leaves the previous text in place.
			if (value != null)
			{
				DepotLookupText = value.ToString();
			}
		}
	}

    public LoadAction LoadAction
    {
        get { return _loadAction; }
        set
        {
            if (_loadAction != value)
            {
                _loadAction = value;
                OnPropertyChanged("LoadAction");
            }
        }
    }

    public TimeSpan? ReloadTimeOverride
    {
        get { return _reloadTimeOverride; }
        set
        {
            if (_reloadTimeOverride != value)
            {
                _reloadTimeOverride = value;
                OnPropertyChanged("ReloadTimeOverride");
            }
        }
    }
}
}
