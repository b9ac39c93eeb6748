/*
 * Contract for one comparison entry inside a composite query expression. It offers the columns to
 * pick from and holds the chosen column, the operator and the ComparisonExpressionBase, with a
 * link back to its ICompositeExpressionViewModel parent. Deleting and adding an entry are each
 * exposed as both a command and an event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	public interface IQueryExpressionViewModel<T> : IBaseViewModel
	{
		ObservableCollection<EntityPropertyDescriptor> Columns { get; set; }

		ComparisonExpressionBase Expression { get; set; }

		EntityPropertyDescriptor SelectedColumn { get; set; }

		ICompositeExpressionViewModel<T> ParentViewModel { get; set; }

		List<string> Operators { get; }

		string ExpressionOperator { get; set; }

		ICommand DeleteCommand { get; }

		event EventHandler Delete;

		ICommand AddComparisonExpressionCommand { get; }

		event EventHandler AddNewComparisonExpression;

		bool IsExpanded { get; set; }

		bool IsSelected { get; set; }

		bool IsFirst { get; set; }
	}
}
