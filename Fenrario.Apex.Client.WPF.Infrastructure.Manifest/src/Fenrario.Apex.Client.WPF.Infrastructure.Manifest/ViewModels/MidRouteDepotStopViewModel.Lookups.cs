/*
 * Supplies the load action choices, each paired with its localized label, and the text shown for
 * the chosen depot.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
public partial class MidRouteDepotStopViewModel
{
   	public System.Collections.ObjectModel.ObservableCollection<System.Collections.Generic.KeyValuePair<Fenrario.Apex.Client.Common.Core.Models.LoadAction, string>> LoadActions {get; private set;}
	public System.String DepotLookupText {get; set;}
}
}
