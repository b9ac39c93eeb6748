using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// Describes the information and actions to be included in the interface used by sortdetailview.
	/// </summary>
	public interface ISortDetailViewModel : IBaseViewModel
	{
		/// <summary>
		/// Gets a dictionary of sort direction value against its display text.
		/// </summary>
		Dictionary<string, SortingDetail.OrderType> OrderTypes { get; }

		/// <summary>
		/// Gets or sets the current sorting column.
		/// </summary>
		SortingDetail SortingDetailProperty { get; set; }
		
		/// <summary>
		/// Gets or sets the current sorting direction.
		/// </summary>
		SortingDetail.OrderType SortingDetailOrderDirection { get; set; }

		/// <summary>
		/// Gets or sets the selected column for the specific query option.
		/// </summary>
		EntityPropertyDescriptor SelectedColumn { get; set; }

		/// <summary>
		/// Event is hooked in BuilderView to build and persist sorting detail object for every individual view
		/// </summary>
		event EventHandler SelectedColumnChanged;

		/// <summary>
		/// Event is hooked in BuilderView to build and persist sorting detail object for every individual view
		/// </summary>
		event EventHandler SortingDetailDirectionChanged;

		/// <summary>
		/// Gets or sets the list of columns
		/// </summary>
		ObservableCollection<EntityPropertyDescriptor> ColumnsList { get; set; }

		/// <summary>
		/// Event is raised when user click delete button
		/// </summary>
		event EventHandler Delete;

		/// <summary>
		/// Gets command to delete the current object.
		/// </summary>
		ICommand DeleteCommand { get; }

		/// <summary>
		/// Event raised when user adds new sorting detail parameter	
		/// </summary>
		event EventHandler AddNewSortDetail;

		/// <summary>
		/// Gets command to add a new object.
		/// </summary>
		ICommand AddNewSortCommand { get; }
	}
}
