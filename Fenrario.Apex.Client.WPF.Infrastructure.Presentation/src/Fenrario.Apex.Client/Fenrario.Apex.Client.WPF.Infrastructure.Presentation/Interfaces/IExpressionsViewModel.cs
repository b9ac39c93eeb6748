using System.Windows.Controls;
using System;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// The non-generic contract lets callers use the expression editor without the entity type.
    /// IExpressionsViewModel&lt;T&gt; adds no members.
    /// </summary>
    public interface IExpressionsViewModel : IEditableViewModel
    {
        event Action RemovingQueryExpression;
        event Action RemovingCompositeExpression;

        bool IsAdvancedFilter { get; set;}
        bool AllowBasicFilter { get; set; }

        ObservableCollection<IBaseViewModel> ExpressionViewModels { get; }

        /// <summary>
        /// When set, this array of expressions is used to clear and re-add
        /// all of the expressions in an expression editor.
        /// </summary>
        SimpleExpressionBase[] Expressions { set; get; }

        ValidationResult Validate();
        void Clear();
        string ContainerMappingName { set; get; }
    }

    /// <summary>
    /// The expressions editor of the view configurations of entities of type T.
    /// </summary>
    public interface IExpressionsViewModel<T> : IExpressionsViewModel
    {
    }
}
