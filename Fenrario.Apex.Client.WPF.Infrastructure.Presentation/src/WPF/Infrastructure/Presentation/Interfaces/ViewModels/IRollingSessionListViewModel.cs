/*
 * Contract for a list of rolling routing sessions: GetEntities returns them, and ListRefreshed
 * reports a refresh.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IRollingSessionListViewModel
	{
		event EventHandler ListRefreshed;

		IEnumerable<RollingRoutingSession> GetEntities();
	}
}
