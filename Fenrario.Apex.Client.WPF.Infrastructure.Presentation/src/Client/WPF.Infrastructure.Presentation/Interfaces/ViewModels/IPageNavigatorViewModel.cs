/*
 * Contract for a page navigator: it exposes the current page and total count read-only, with
 * commands for moving between pages and PageChanged signalling a move.
 */
using System;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IPageNavigatorViewModel
	{
		int PageNumber { get; }

		long TotalPageCount { get; }

		ICommand NextPageCommand { get; }

		ICommand PreviousPageCommand { get; }

		ICommand FirstPageCommand { get; }

		ICommand LastPageCommand { get; }

		ICommand GoToPageCommand { get; }

		event EventHandler PageChanged;
	}
}
