using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>
    /// Interface definition for create routed simple order view
    /// </summary>
    public interface ICreateRoutedSimpleOrderView : IRegionView
    {
        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        ICreateRoutedSimpleOrderViewModel ViewModel { get; set; }
    }

    /// <summary>
    /// Interface definition for create routed simple order view
    /// </summary>
    public interface ICreateRoutedSimpleOrderViewModel
    {
        /// <summary>Gets or sets the create and add command.</summary>
        /// <value>The create and add command.</value>
        ICommand CreateAndAddCommand { get; set; }

        /// <summary>Gets or sets the close.</summary>
        /// <value>The close.</value>
        ICommand Close { get; set; }

        /// <summary>Gets the simple order view model.</summary>
        /// <value>The simple order view model.</value>
        IEntityViewModel<SimpleOrder> SimpleOrderViewModel { get;}

        /// <summary>Gets or sets the associated stop.</summary>
        /// <value>The associated stop.</value>
        Stop AssociatedStop { get;set; }

        /// <summary>Occurs when [request close].</summary>
        event System.Action<object> RequestClose;

        /// <summary>Populates the specified route.</summary>
        /// <param name="route">The route.</param>
        /// <param name="placement">The placement.</param>
        void Populate(Route route, Placement placement);

        /// <summary>Gets a value indicating whether this instance is new order.</summary>
        /// <value><c>true</c> if this instance is new order; otherwise, <c>false</c>.</value>
        bool IsNewOrder { get; set; }

        /// <summary>Gets a value indicating whether [add orders mode].</summary>
        /// <value><c>true</c> if [add orders mode]; otherwise, <c>false</c>.</value>
        bool AddOrdersMode { get; set; }

        /// <summary>Gets or sets the service location.</summary>
        /// <value>The service location.</value>
        ServiceLocation ServiceLocation { get; set; }

        /// <summary>Gets or sets a value indicating whether [inserting order].</summary>
        /// <value><c>true</c> if [inserting order]; otherwise, <c>false</c>.</value>
        bool InsertingOrder { get; set; }

        /// <summary>Gets the order.</summary>
        /// <value>The order.</value>
        StopOrder Order { get; set; }

        /// <summary>Gets or sets the title.</summary>
        /// <value>The title.</value>
        string Title { get; set; }
    }
}
